using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("template")]
	public partial class EmailTemplate : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "template";

		#endregion

		#region Constructors

		static EmailTemplate()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(EmailTemplate), EntityLogicalName);
		}

		public EmailTemplate() :
				base(new Entity(EntityLogicalName))
		{
		}

		public EmailTemplate(Entity original) :
				base(original)
		{
		}

		#endregion

		#region Attributes

		[AttributeLogicalName("body")]
		public string Body
		{
			get { return GetPropertyValue<string>("body"); }
			set { SetPropertyValue("body", value, 1073741823, "Body"); }
		}

		[AttributeLogicalName("presentationxml")]
		public string PresentationXML
		{
			get { return GetPropertyValue<string>("presentationxml"); }
			set { SetPropertyValue("presentationxml", value, 1073741823, "PresentationXML"); }
		}

		[AttributeLogicalName("subject")]
		public string Subject
		{
			get { return GetPropertyValue<string>("subject"); }
			set { SetPropertyValue("subject", value, 1073741823, "Subject"); }
		}

		[AttributeLogicalName("subjectpresentationxml")]
		public string SubjectXML
		{
			get { return GetPropertyValue<string>("subjectpresentationxml"); }
			set { SetPropertyValue("subjectpresentationxml", value, 1073741823, "SubjectXML"); }
		}

		#endregion
	}
}
