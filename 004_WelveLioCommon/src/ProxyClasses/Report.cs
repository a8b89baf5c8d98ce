using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("report")]
	public partial class Report : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "report";

		#endregion

		#region Constructors

		static Report()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(Report), EntityLogicalName);
		}

		public Report() :
				base(new Entity(EntityLogicalName))
		{
		}

		public Report(Entity original) :
				base(original)
		{
		}

		#endregion

		#region Attributes

		[AttributeLogicalName("bodytext")]
		public string BodyText2
		{
			get { return GetPropertyValue<string>("bodytext"); }
			set { SetPropertyValue("bodytext", value, 1073741823, "BodyText2"); }
		}

		[AttributeLogicalName("queryinfo")]
		public string QueryInfoStructure
		{
			get { return GetPropertyValue<string>("queryinfo"); }
			set { SetPropertyValue("queryinfo", value, 1073741823, "QueryInfoStructure"); }
		}

		#endregion
	}
}
