using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("savedquery")]
	public partial class View : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "savedquery";

		#endregion

		#region Constructors

		static View()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(View), EntityLogicalName);
		}

		public View() :
				base(new Entity(EntityLogicalName))
		{
		}

		public View(Entity original) :
				base(original)
		{
		}

		#endregion
	}
}
