using System;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("pluginassembly")]
	public partial class Plug_inAssembly : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "pluginassembly";

		#endregion

		#region Constructors

		static Plug_inAssembly()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(Plug_inAssembly), EntityLogicalName);
		}

		public Plug_inAssembly() :
				base(new Entity(EntityLogicalName))
		{
		}

		public Plug_inAssembly(Entity original) :
				base(original)
		{
		}

		#endregion

		#region Attributes

		[AttributeLogicalName("content")]
		public string Content
		{
			get { return GetPropertyValue<string>("content"); }
			set { SetPropertyValue("content", value, 1073741823, "Content"); }
		}

		[AttributeLogicalName("name")]
		public string Name
		{
			get { return GetPropertyValue<string>("name"); }
			set { SetPropertyValue("name", value, 256, "Name"); }
		}

		[AttributeLogicalName("createdon")]
		public DateTime? CreatedOn
		{
			get { return GetPropertyValue<DateTime?>("createdon"); }
		}

		[AttributeLogicalName("modifiedon")]
		public DateTime? ModifiedOn
		{
			get { return GetPropertyValue<DateTime?>("modifiedon"); }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Creates a plug-in assembly with the defaults of a new registration: sandboxed and stored in the database.
		/// </summary>
		public static Plug_inAssembly CreateEmptyPluginAssemblyWithDefaults()
		{
			var assembly = new Plug_inAssembly();
			assembly.SetPropertyValue("isolationmode", new OptionSetValue(2), "IsolationMode");
			assembly.SetPropertyValue("sourcetype", new OptionSetValue(0), "SourceType");
			return assembly;
		}

		/// <summary>
		/// Copies the id and attributes of this assembly; the content only when includeContent is set.
		/// </summary>
		public Plug_inAssembly Clone(bool includeContent)
		{
			var clone = new Plug_inAssembly { Id = Id };
			foreach (var attribute in Attributes)
			{
				if (includeContent || attribute.Key != "content")
					clone[attribute.Key] = attribute.Value;
			}
			return clone;
		}

		#endregion
	}
}
