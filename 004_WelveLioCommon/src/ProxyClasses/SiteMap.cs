using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("sitemap")]
	public partial class SiteMap : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "sitemap";

		#endregion

		#region Constructors

		static SiteMap()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(SiteMap), EntityLogicalName);
		}

		public SiteMap() :
				base(new Entity(EntityLogicalName))
		{
		}

		public SiteMap(Entity original) :
				base(original)
		{
		}

		#endregion

		#region Attributes

		[AttributeLogicalName("sitemapxml")]
		public string SiteMapXml
		{
			get { return GetPropertyValue<string>("sitemapxml"); }
			set { SetPropertyValue("sitemapxml", value, 1073741823, "SiteMapXml"); }
		}

		#endregion
	}
}
