using System;
using System.ComponentModel;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Client;

namespace WelveLio.Common.ProxyClasses
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("XrmToolkit", "4.0")]
	[EntityLogicalNameAttribute("solutioncomponent")]
	public partial class SolutionComponent : BaseProxyClass
	{
		#region Entity Constants

		public const string			EntityLogicalName	= "solutioncomponent";
		public const string			PrimaryIdAttribute	= "solutioncomponentid";

		#endregion

		#region Constructors

		static SolutionComponent()
		{
			//Register this proxy type.
			BaseProxyClass.RegisterProxyType(typeof(SolutionComponent), EntityLogicalName);
		}

		public SolutionComponent() :
				base(new Entity(EntityLogicalName))
		{
		}

		public SolutionComponent(Entity original) :
				base(original)
		{
		}

		#endregion

		#region Label/value pairs

		public enum eComponentType
		{
			[Description("Entity")]
			Entity = 1,
			[Description("Attribute")]
			Attribute = 2,
			[Description("Relationship")]
			Relationship = 3,
			[Description("Option Set")]
			OptionSet = 9,
			[Description("Role")]
			Role = 20,
			[Description("Saved Query")]
			SavedQuery = 26,
			[Description("Workflow")]
			Workflow = 29,
			[Description("Report")]
			Report = 31,
			[Description("Email Template")]
			EmailTemplate = 36,
			[Description("Saved Query Visualization")]
			SavedQueryVisualization = 59,
			[Description("System Form")]
			SystemForm = 60,
			[Description("Web Resource")]
			WebResource = 61,
			[Description("Site Map")]
			SiteMap = 62,
			[Description("Plugin Type")]
			PluginType = 90,
			[Description("Plugin Assembly")]
			PluginAssembly = 91,
			[Description("SDK Message Processing Step")]
			SDKMessageProcessingStep = 92
		}

		#endregion
	}
}
