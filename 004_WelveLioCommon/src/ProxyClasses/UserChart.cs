using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("userqueryvisualization")]
	public partial class UserChart : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "userqueryvisualization";

		#endregion

		#region Constructors

		static UserChart()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(UserChart), EntityLogicalName);
		}

		public UserChart() :
				base(new Entity(EntityLogicalName))
		{
		}

		public UserChart(Entity original) :
				base(original)
		{
		}

		#endregion
	}
}
