using System.ComponentModel;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("webresource")]
	public partial class WebResource : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "webresource";

		#endregion

		#region Constructors

		static WebResource()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(WebResource), EntityLogicalName);
		}

		public WebResource() :
				base(new Entity(EntityLogicalName))
		{
		}

		public WebResource(Entity original) :
				base(original)
		{
		}

		#endregion

		#region Attributes

		[AttributeLogicalName("webresourcetype")]
		public eType? Type
		{
			get { OptionSetValue value = GetPropertyValue<OptionSetValue>("webresourcetype"); return value == null ? (eType?)null : (eType)value.Value; }
			set { SetPropertyValue("webresourcetype", value.HasValue ? new OptionSetValue((int)value) : null, "Type"); }
		}

		#endregion

		#region Label/value pairs

		public enum eType
		{
			[Description("Webpage (HTML)")]
			Webpage_HTML = 1,
			[Description("Style Sheet (CSS)")]
			StyleSheet_CSS = 2,
			[Description("Script (JScript)")]
			Script_JScript = 3,
			[Description("Data (XML)")]
			Data_XML = 4,
			[Description("PNG format")]
			PNGFormat = 5,
			[Description("JPG format")]
			JPGFormat = 6,
			[Description("GIF format")]
			GIFFormat = 7,
			[Description("Silverlight (XAP)")]
			Silverlight_XAP = 8,
			[Description("Style Sheet (XSL)")]
			StyleSheet_XSL = 9,
			[Description("ICO format")]
			ICOFormat = 10,
			[Description("Vector format (SVG)")]
			VectorFormat_SVG = 11,
			[Description("String (RESX)")]
			String_RESX = 12
		}

		#endregion
	}
}
