using Newtonsoft.Json;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.Helpers;
using System;
using System.Runtime.Serialization;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Describes all preferences for the Xrm application
	/// </summary>
	public class CrmPreferences : IProxyClassGenerationSettings, IProxyClassGlobalOptions
	{
		#region Properties

		#region Folder Paths Properties
		/// <summary>
		/// Returns or sets the default directory for the JavaScripts files
		/// </summary>
		public string JavaScriptsPath { get; set; } = "\\Web";

		/// <summary>
		/// Returns or sets the default directory for the TypeScript files
		/// </summary>
		public string TypeScriptsPath { get; set; } = "\\Web";


		/// <summary>
		/// Returns or sets the default directory for the Images files
		/// </summary>
		public string ImagesPath { get; set; } = "\\Web";

		/// <summary>
		/// Returns or sets the path to the directory where web files related to projects are saved
		/// </summary>
		public string WebFilesPath { get; set; } = "\\Web";

		/// <summary>
		/// Returns or sets the default directory for the CSS files
		/// </summary>
		public string CSSPath { get; set; } = "\\Web";

		/// <summary>
		/// Returns or sets the default directory for the XSL files
		/// </summary>
		public string XslPath { get; set; } = "\\Web";

		/// <summary>
		/// Returns or sets the default directory for the XML files
		/// </summary>
		public string XmlPath { get; set; } = "\\Web";

		/// <summary>
		/// Returns or sets the default directory for Silverligth XAP files.
		/// </summary>
		public string SilverlightPath { get; set; } = @"\Xap";

		/// <summary>
		/// Returns or sets the default directory for JavaScript Intellisense files
		/// </summary>
		public string JavaScriptIntellisenseSubDirectoryPath { get; set; } = "\\IntellisenseFiles";

		/// <summary>
		/// Returns or sets the subdirectory for the TypeScript Intellisense files 
		/// </summary>
		public string TypeScriptIntellisenseSubDirectoryPath { get; set; } = "\\IntellisenseFiles";

		/// <summary>
		/// Returns or sets the default directory for the Sitemap XML files
		/// </summary>
		public string SitemapPath { get; set; } = "\\Sitemap";

		/// <summary>
		/// Returns or sets the default directory for the Charts XML files
		/// </summary>
		public string ChartsPath { get; set; } = "\\Charts";

		/// <summary>
		/// Returns or sets the default directory for the Views XML files
		/// </summary>
		public string ViewPath { get; set; } = "\\Views";

		/// <summary>
		/// Returns or sets the default directory for the proxy classes folder.
		/// </summary>
		public string ProxyClassesPath { get; set; } = "\\ProxyClasses";

		/// <summary>
		/// Returns or sets the default directory for the Enums for the proxy classes folder.
		/// </summary>
		public string ProxyEnumClassesPath { get; set; } = "\\Enums";

		/// <summary>
		/// Returns or sets the path to the directory where EmailTemplates related to projects are saved
		/// </summary>
		public string EmailTemplatesPath { get; set; } = @"\EmailTemplates";

		/// <summary>
		/// Returns or sets the path to the directory where processes related to projects are saved
		/// </summary>
		public string ProcessesPath { get; set; } = @"\Processes";

		/// <summary>
		/// Returns or sets the path to the directory where entity metadata files related to projects are saved
		/// </summary>
		public string EntityMetadataPath { get; set; } = @"\EntityMetadata";

		/// <summary>
		/// Returns or sets the default directory for the PluginConfigurations files folder.
		/// </summary>
		public string PluginConfigurationsPath { get; set; } = @"\PluginConfigurations";
		#endregion

		#region Proxy Classes Properties

		/// <summary>
		/// Returns or sets the relative file path for the base proxy class
		/// </summary>
		public string BaseProxyClassRelativePath { get; set; } = @"\";


		/// <summary>
		/// Returns or set path to custom assembly configuration files folder
		/// </summary>
		public string CustomAssemblyConfigPath { get; set; } = @"\AssemblyConfig";

		#endregion

		#region Others

		/// <summary>
		/// Returns or sets the level of minification for JavaScript files
		/// </summary>
		public eMinifyMode JavaScriptMinification { get; set; } = eMinifyMode.ReleaseOnly;

		/// <summary>
		/// Returns or sets the level of minification for CSS files
		/// </summary>
		public eMinifyMode CSSMinification { get; set; } = eMinifyMode.ReleaseOnly;		

		/// <summary>
		/// Returns of sets whether we should trigger the regeneration of intellisense files on meta-data changes
		/// </summary>
		public bool AutoRefreshIntellisenseFilesOnMetadataChanges { get; set; } = true;

		/// <summary>
		/// Returns or sets the default path for resource (.resx) files
		/// </summary>
		public string ResourcesPath { get; set; } = @"\Web";		

		/// <summary>
		/// Returns or sets the proxy service class context name
		/// </summary>
		public string ServiceContextName { get; set; } = "CrmServiceContext";

		/// <summary>
		/// Returns or sets the proxy classes enums file name
		/// </summary>
		public string EnumsFileName { get; set; } = "OptionSetEnums";

		/// <summary>
		/// Returns or sets the base proxy class file name
		/// </summary>
		public string BaseProxyClassFileName { get; set; } = "BaseProxyClass";

		/// <summary>
		/// Returns or sets whether we should regenerate proxy classes on entity changes.
		/// </summary>
		public bool AutoRefreshProxyClassesOnMetadataChanges { get; set; } = true;

		/// <summary>
		/// Returns of the default folder containing plugin files.
		/// </summary>
		public string PluginPath { get; set; } = "";


		/// <summary>
		/// Returns of the default folder containing workflow files.
		/// </summary>
		public string WorkflowPath { get; set; } = "";

		/// <summary>
		/// Returns of sets the options for generating the proxy class
		/// </summary>
		public eProxyClassGenerationOptions ProxyClassGenerationOptions { get; set; } = eProxyClassGenerationOptions.CustomSettings;

		/// <summary>
		/// Returns or sets the method for generating proxy classes
		/// </summary>
		public eProxyClassGenerationMethod ProxyClassGenerationMethod { get; set; } = eProxyClassGenerationMethod.XrmToolkit;

		/// <summary>
		/// Returns or sets the convention to follow when naming proxy class
		/// </summary>
		public eProxyClassNamingConvention ProxyClassNamingConvention { get; set; } = eProxyClassNamingConvention.DisplayName;

		/// <summary>
		/// Returns or sets a pattern to follow when naming proxy classes
		/// </summary>
		/// <remarks>This is only used when <see cref="ProxyClassNamingConvention"/> is set to <see cref="eProxyClassNamingConvention.CustomPattern"/></remarks>
		public string ProxyClassNamingPattern { get; set; } = "{0}";

		/// <summary>
		/// Returns or sets a value indicating wether entity reference properties using strongly typed proxy class should use a strongly typed entity reference object
		/// </summary>
		public bool UseStronglyTypeNameForProxyClassRelatedEntities { get; set; } = true;


		public bool? GenerateProxyEnumsInSeparateClasses { get; set; }
		#endregion
		#endregion

		#region Public Methods

		/// <summary>
		/// Creates a deep copy of this object
		/// </summary>
		public CrmPreferences Clone()
		{
			CrmPreferences clone = new CrmPreferences();
			clone.AutoRefreshIntellisenseFilesOnMetadataChanges = AutoRefreshIntellisenseFilesOnMetadataChanges;
			clone.AutoRefreshProxyClassesOnMetadataChanges = AutoRefreshProxyClassesOnMetadataChanges;
			clone.BaseProxyClassRelativePath = BaseProxyClassRelativePath;
			clone.ChartsPath = ChartsPath;
			clone.CSSPath = CSSPath;
			clone.ImagesPath = ImagesPath;
			clone.XmlPath = XmlPath;
			clone.XslPath = XslPath;
			clone.SilverlightPath = SilverlightPath;
			clone.JavaScriptIntellisenseSubDirectoryPath = JavaScriptIntellisenseSubDirectoryPath;
			clone.JavaScriptsPath = JavaScriptsPath;
			clone.CSSMinification = CSSMinification;
			clone.JavaScriptMinification = JavaScriptMinification;
			clone.ProxyClassesPath = ProxyClassesPath;
			clone.ProxyEnumClassesPath = ProxyEnumClassesPath;
			clone.ProxyClassGenerationMethod = ProxyClassGenerationMethod;
			clone.ProxyClassNamingConvention = ProxyClassNamingConvention;
			clone.ProxyClassNamingPattern = ProxyClassNamingPattern;
			clone.SitemapPath = SitemapPath;
			clone.TypeScriptIntellisenseSubDirectoryPath = TypeScriptIntellisenseSubDirectoryPath;
			clone.TypeScriptsPath = TypeScriptsPath;
			clone.WebFilesPath = WebFilesPath;
			clone.ServiceContextName = ServiceContextName;
			clone.BaseProxyClassFileName = BaseProxyClassFileName;
			clone.CustomAssemblyConfigPath = CustomAssemblyConfigPath;
			clone.ProxyClassGenerationOptions = ProxyClassGenerationOptions;
			clone.ProxyClassGenerationMethod = ProxyClassGenerationMethod;
			clone.ProxyClassNamingConvention = ProxyClassNamingConvention;
			clone.PluginPath = PluginPath;
			clone.WorkflowPath = WorkflowPath;
			clone.PluginConfigurationsPath = PluginConfigurationsPath;
			clone.EmailTemplatesPath = EmailTemplatesPath;
			clone.ProcessesPath = ProcessesPath;
			clone.EntityMetadataPath = EntityMetadataPath;
			clone.ResourcesPath = ResourcesPath;
			clone.ViewPath = ViewPath;
			clone.EnumsFileName = EnumsFileName;
			clone.UseStronglyTypeNameForProxyClassRelatedEntities = UseStronglyTypeNameForProxyClassRelatedEntities;
			clone.GenerateProxyEnumsInSeparateClasses = GenerateProxyEnumsInSeparateClasses;
			return clone;
		}


		/// <summary>
		/// Returns the minification setting for file path
		/// </summary>
		/// <param name="type">CRM Web resource type</param>
		public eMinifyMode GetMinificationSettings(eXrmToolkitFileType type)
		{
			if (type == eXrmToolkitFileType.TypeScript || type == eXrmToolkitFileType.Javascript)
			{
				return JavaScriptMinification;
			}
			else if (type == eXrmToolkitFileType.CSS)
			{
				return CSSMinification;
			}
			return eMinifyMode.Never;
		}

		/// <summary>
		/// Returns the default path to be used when generating a file of a specific file
		/// </summary>
		/// <param name="file">File definition</param>
		public string GetFolderPath(FileBase file)
		{
			return GetFolderPath(file.GetXrmToolkitType());
		}

		/// <summary>
		/// Returns the default path to be used when generating a file of a specific file type
		/// </summary>
		/// <param name="fileType">File type</param>
		public string GetFolderPath(eXrmToolkitFileType fileType)
		{
			string folderRelativePath = String.Empty;
			switch (fileType)
			{
				case eXrmToolkitFileType.PNG:
				case eXrmToolkitFileType.JPG:
				case eXrmToolkitFileType.GIF:
				case eXrmToolkitFileType.ICO:
				case eXrmToolkitFileType.SVG:
					folderRelativePath = ImagesPath;
					break;
				case eXrmToolkitFileType.XSL:
					folderRelativePath = XslPath;
					break;
				case eXrmToolkitFileType.CSS:
				case eXrmToolkitFileType.Less:
				case eXrmToolkitFileType.Sass:
					folderRelativePath = CSSPath;
					break;
				case eXrmToolkitFileType.XML:
					folderRelativePath = XmlPath;
					break;
				case eXrmToolkitFileType.HTML:
					folderRelativePath = WebFilesPath;
					break;
				case eXrmToolkitFileType.Javascript:
				case eXrmToolkitFileType.Jsx:
					folderRelativePath = JavaScriptsPath;
					break;
				case eXrmToolkitFileType.TypeScript:
				case eXrmToolkitFileType.Tsx:
					folderRelativePath = TypeScriptsPath;
					break;
				case eXrmToolkitFileType.JavascriptIntellisense:
					folderRelativePath = $"{JavaScriptsPath}{JavaScriptIntellisenseSubDirectoryPath}";
					break;
				case eXrmToolkitFileType.TypeScriptIntellisense:
					folderRelativePath = $"{TypeScriptsPath}{TypeScriptIntellisenseSubDirectoryPath}";
					break;
				case eXrmToolkitFileType.TypeScriptEnumIntellisenseFile:
					folderRelativePath = $"{TypeScriptsPath}{TypeScriptIntellisenseSubDirectoryPath}\\enums";
					break;
				case eXrmToolkitFileType.Report:
					folderRelativePath = String.Empty;
					break;
				case eXrmToolkitFileType.Sitemap:
					folderRelativePath = SitemapPath;
					break;
				case eXrmToolkitFileType.UserChart:
				case eXrmToolkitFileType.SystemChart:
					folderRelativePath = ChartsPath;
					break;
				case eXrmToolkitFileType.Silverlight:
					folderRelativePath = SilverlightPath;
					break;
				case eXrmToolkitFileType.ProxyClass:
					folderRelativePath = ProxyClassesPath;
					break;
				case eXrmToolkitFileType.CustomAssembly:
					folderRelativePath = CustomAssemblyConfigPath;
					break;
				case eXrmToolkitFileType.PluginConfiguration:
					folderRelativePath = PluginConfigurationsPath;
					break;
				case eXrmToolkitFileType.EmailTemplate:
					folderRelativePath = EmailTemplatesPath;
					break;
				case eXrmToolkitFileType.WorkflowXaml:
				case eXrmToolkitFileType.CustomActionXaml:
					folderRelativePath = ProcessesPath;
					break;
				case eXrmToolkitFileType.EntityMetadata:
					folderRelativePath = EntityMetadataPath;
					break;
				case eXrmToolkitFileType.SavedQuery:
				case eXrmToolkitFileType.UserQuery:
					folderRelativePath = ViewPath;
					break;
				case eXrmToolkitFileType.Resx:
					folderRelativePath = ResourcesPath;
					break;
				default:
					throw new NotSupportedException();
			}

			if (!String.IsNullOrEmpty(folderRelativePath) && !folderRelativePath.StartsWith(@"\"))
				folderRelativePath = @"\" + folderRelativePath;

			return folderRelativePath;
		}

		/// <summary>
		/// Returns the path where plugins and workflows should be saved
		/// </summary>
		public string GetPluginTypePath(Common.ePluginClassType classType)
		{
			if (classType == Common.ePluginClassType.Plugin)
			{
				return PluginPath;
			}
			else if (classType == Common.ePluginClassType.Workflow)
			{
				return WorkflowPath;
			}
			return string.Empty;
		}
		#endregion

		#region Internals

		#region Deserialization
		[OnDeserialized]
		internal void OnDeserialized(StreamingContext context)
		{
			if (ProxyEnumClassesPath.StartsWith(@"\ProxyClasses\"))
				ProxyEnumClassesPath = ProxyEnumClassesPath.Substring(@"\ProxyClasses\".Length - 1);
		}		
		#endregion
		#endregion
	}
}
