/*
 * Shared enums for languages, project kinds, output types, plugin kinds, deployment targets,
 * entity ownership, platforms, file categories, and the generation, naming and minify options.
 * Several members carry Description attributes with readable labels. Those marked Flags use
 * separate bit values, so they can be combined.
 */
using System;
using System.ComponentModel;

namespace WelveLio.Common
{
    #region eProgrammingLanguage

    /// <summary>
    /// CRM 2011: Programming languagage
    /// </summary>
    public enum eProgrammingLanguage
    {
        /// <summary>
        /// Unknown is 0, so an unset field of this type reads as Unknown.
        /// </summary>
        Unknown = 0,
        [Description("C#")]
        CSharp = 1,
        [Description("VB.Net")]
        VB = 2,
        [Description("TypeScript")]
        TypeScript = 3
    }

    #endregion

    #region eProjectType

    /// <summary>
    /// The type of item to create
    /// </summary>
    public enum eProjectType
    {
        /// <summary>
        /// ClassLibrary is 0, so an unset eProjectType reads as ClassLibrary rather than Other.
        /// </summary>
        ClassLibrary = 0,
        CrmAssets = 1,
        Silverlight = 2,
        ReportProject = 3,
        ApplicationProject = 4,
        SolutionFolder = 5,
        Other = 6
    }

    #endregion

    #region eProjectOutputType

    /// <summary>
    /// No explicit values, so the members number 0, 1 and 2 in declaration order.
    /// </summary>
    public enum eProjectOutputType
    {
        WindowsForms,
        ConsoleApp,
        ClassLibrary
    }

    #endregion

    #region ePluginClassType

    /// <summary>
    /// Starts at 1, so the default value 0 matches no named member.
    /// </summary>
    public enum ePluginClassType
    {
        Plugin = 1,
        Workflow = 2
    }

    #endregion

    #region ePluginDeploymentType

    public enum ePluginDeploymentType
    {
        Server,
        Offline,
        Both
    }

    #endregion

    #region eEntityOwnershipType

    /// <summary>
    /// Powers of two, so values combine bitwise; e.g. UserOwned | TeamOwned is 3, and None (0)
    /// means no flag is set.
    /// </summary>
    [Flags]
    public enum eEntityOwnershipType
    {
        [Description("None")]
        None = 0,
        [Description("User Owned")]
        UserOwned = 1,
        [Description("Team  Owned")]
        TeamOwned = 2,
        [Description("Business Owned")]
        BusinessOwned = 4,
        [Description("Organization Owned")]
        OrganizationOwned = 8,
        [Description("Business Parented")]
        BusinessParented = 16
    }

    #endregion

    #region ePlatform

    public enum ePlatform
    {
        x86,
        x64,
        AnyCPU
    }

    #endregion

    #region eFileCategory

    /// <summary>
    /// Values are implicit and follow declaration order, with Script at 0; inserting a member in
    /// the middle renumbers every member after it.
    /// </summary>
    public enum eFileCategory
    {
        Script,
        Images,
        Web,
        Reports,
        Charts,
        CSS,
        Xsl,
        Xml,
        Silverlight,
        Other,
        JavaScriptIntellisense,
        TypeScriptIntellisense,
        ProxyClass,
        PluginAssemblies,
        Templates,
        Processes,
        Metadata,
        Views,
        Sitemaps,
        ResourceFiles
    }

    #endregion

    #region eEnumGenerationOptions

    /// <summary>
    /// Starts at 1, so 0 is not a named value.
    /// </summary>
    public enum eEnumGenerationOptions
    {
        [Description("Do not generate")]
        DoNotGenerate = 1,
        [Description("Generate in each file")]
        GenerateInEachFile = 2,
        [Description("Create a single file")]
        GenerateInSingleFile = 3
    }

    #endregion

    #region eProxyClassGenerationMethod

    /// <summary>
    /// The two methods are separate bits, 1 and 2.
    /// </summary>
    [Flags]
    public enum eProxyClassGenerationMethod
    {
        [Description("XrmToolkit")]
        XrmToolkit = 1,
        [Description("CRM Service Util")]
        CrmServiceUtil = 2
    }

    #endregion

    #region eProxyClassNamingConvention

    /// <summary>
    /// Separate bits 1, 2 and 4, so the conventions can be combined.
    /// </summary>
    [Flags]
    public enum eProxyClassNamingConvention
    {
        [Description("Display Name")]
        DisplayName = 1,
        [Description("Logical Name")]
        LogicalName = 2,
        [Description("Schema Name")]
        SchemaName = 4
    }

    #endregion

    /// <summary>
    /// Never is 0 and the others are 1 and 2, so an unset field reads as Never.
    /// </summary>
    [Flags]
    public enum eMinifyMode
{
        [Description("Never")]
        Never = 0,
        [Description("Only in Release Mode")]
        ReleaseOnly = 1,
        [Description("Always")]
        Always = 2
    }
}
