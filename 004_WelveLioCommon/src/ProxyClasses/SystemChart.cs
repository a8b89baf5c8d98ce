using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("savedqueryvisualization")]
	public partial class SystemChart : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "savedqueryvisualization";

		#endregion

		#region Constructors

		static SystemChart()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(SystemChart), EntityLogicalName);
		}

		public SystemChart() :
				base(new Entity(EntityLogicalName))
		{
		}

		public SystemChart(Entity original) :
				base(original)
		{
		}

		#endregion
	}
}
