using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("systemform")]
	public partial class SystemForm : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "systemform";

		#endregion

		#region Constructors

		static SystemForm()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(SystemForm), EntityLogicalName);
		}

		public SystemForm() :
				base(new Entity(EntityLogicalName))
		{
		}

		public SystemForm(Entity original) :
				base(original)
		{
		}

		#endregion

		#region Attributes

		[AttributeLogicalName("formxml")]
		public string FormXml
		{
			get { return GetPropertyValue<string>("formxml"); }
			set { SetPropertyValue("formxml", value, 1073741823, "FormXml"); }
		}

		#endregion
	}
}
