/*
 * Holds one user's preferences, stored through SerializableBase like the other settings files.
 * Property initializers give a new instance its defaults, such as remembering usernames, the
 * Office 2013 theme and C# as the preferred language. Each Get... method returns the user's own
 * reference or template path when one is set, and otherwise the global location from FileHelper.
 * Load returns the stored settings, or on first use creates the folder and writes a default file
 * before returning it.
 */
using Newtonsoft.Json;
using WelveLio.Common.Helpers;
using System;
using System.IO;

namespace WelveLio.Common.ApplicationObjects
{
    public class UserSettings : SerializableBase<UserSettings>
    {
        #region File Properties

        /// <summary>
        /// New instances remember usernames and prompt to log on when a linked solution is opened;
        /// both default to true.
        /// </summary>
        public bool RememberUsernames { get; set; } = true;

        public bool PromptToLogonToOrganizationWhenOpeningALinkedSolution { get; set; } = true;

        public CrmPreferences DefaultCrmPreferences { get; set; } = new CrmPreferences();

        public bool HasShownUpgradeWarningToV6 { get; set; }

        #region Version

        public Version FileVersion { get; set; } = new Version(1, 0, 0, 0);

        public Version ApplicationVersion { get; set; }

        #endregion

        public string ThemeName { get; set; } = "Office 2013";

        public bool MatchVisualStudioTheme { get; set; }

        public bool AutoRefreshEntityMetadataAfterLoggingInToOrganization { get; set; } = true;

        #region References Location
        /// <summary>
        /// Only null falls back to the global directory; an empty string set by the user is
        /// returned as it is. The same rule holds for every version below.
        /// </summary>
        public string CRM40ReferencesLocation { get; set; }
        public string GetCRM40ReferencesLocation() { return CRM40ReferencesLocation ?? FileHelper.GlobalCRM40ReferenceDirectory; }
        public string CRM2011ReferencesLocation { get; set; }
        public string GetCRM2011ReferencesLocation() { return CRM2011ReferencesLocation ?? FileHelper.GlobalCRM2011ReferenceDirectory; }
        public string CRM2013ReferencesLocation { get; set; }
        public string GetCRM2013ReferencesLocation() { return CRM2013ReferencesLocation ?? FileHelper.GlobalCRM2013ReferenceDirectory; }
        public string CRM2015ReferencesLocation { get; set; }
        public string GetCRM2015ReferencesLocation() { return CRM2015ReferencesLocation ?? FileHelper.GlobalCRM2015ReferenceDirectory; }
        public string CRM2016ReferencesLocation { get; set; }
        public string GetCRM2016ReferencesLocation() { return CRM2016ReferencesLocation ?? FileHelper.GlobalCRM2016ReferenceDirectory; }
        public string D365V9ReferencesLocation { get; set; }
        public string GetD365V9ReferencesLocation() { return D365V9ReferencesLocation ?? FileHelper.GlobalD365V9ReferenceDirectory; }

        #endregion

        #region Paths

        /// <summary>
        /// Has no default and no fallback getter, so it stays null until the user sets it.
        /// </summary>
        public string NodeJsLocation { get; set; }

        #endregion

        #region ShowProgress

        public bool ShowProgressOnMetadataRefresh { get; set; }

        public bool ShowProgressOnPublish { get; set; } = true;

        #endregion

        public bool CheckXrmFileForVersionControlSystemBeforeApplyingChanges { get; set; } = true;

        public bool CachePluginAssembliesToDisk { get; set; } = true;

        #region Auto Settings

        public bool AutoPublishFilesOnSave { get; set; }

        #endregion

        #region Programming Preferences

        public eProgrammingLanguage PreferredProgrammingLanguage { get; set; } = eProgrammingLanguage.CSharp;

        public bool AutoFormatJavaScriptCodeOnDownload { get; set; } = true;

        #endregion

        #region Plugin Templates

        public string CSharpPluginTemplateLocation { get; set; }
        public string CSharpBasePluginTemplateLocation { get; set; }
        public string CSharpWorkflowTemplateLocation { get; set; }
        public string CSharpBaseWorkflowTemplateLocation { get; set; }
        public string VBPluginTemplateLocation { get; set; }
        public string VBBasePluginTemplateLocation { get; set; }
        public string VBWorkflowTemplateLocation { get; set; }
        public string VBBaseWorkflowTemplateLocation { get; set; }

        /// <summary>
        /// Each getter returns the user's template path unless it is null, and otherwise the
        /// matching FileHelper default; e.g. a null VBWorkflowTemplateLocation yields
        /// FileHelper.VBWorkflowTemplateLocation.
        /// </summary>
        public string GetCSharpPluginTemplateLocation() { return CSharpPluginTemplateLocation ?? FileHelper.CSharpPluginTemplateLocation; }
        public string GetCSharpBasePluginTemplateLocation() { return CSharpBasePluginTemplateLocation ?? FileHelper.CSharpBasePluginTemplateLocation; }
        public string GetCSharpWorkflowTemplateLocation() { return CSharpWorkflowTemplateLocation ?? FileHelper.CSharpWorkflowTemplateLocation; }
        public string GetCSharpBaseWorkflowTemplateLocation() { return CSharpBaseWorkflowTemplateLocation ?? FileHelper.CSharpBaseWorkflowTemplateLocation; }
        public string GetVBPluginTemplateLocation() { return VBPluginTemplateLocation ?? FileHelper.VBPluginTemplateLocation; }
        public string GetVBBasePluginTemplateLocation() { return VBBasePluginTemplateLocation ?? FileHelper.VBBasePluginTemplateLocation; }
        public string GetVBWorkflowTemplateLocation() { return VBWorkflowTemplateLocation ?? FileHelper.VBWorkflowTemplateLocation; }
        public string GetVBBaseWorkflowTemplateLocation() { return VBBaseWorkflowTemplateLocation ?? FileHelper.VBBaseWorkflowTemplateLocation; }

        #endregion

        /// <summary>
        /// Both base-class switches default to true.
        /// </summary>
        public bool PluginsUseBaseClass { get; set; } = true;

        public bool WorkflowsUseBaseClass { get; set; } = true;

        #region Gulp

        /// <summary>
        /// Defaults to 20000 and can be changed per user.
        /// </summary>
        public int GulpTaskTimoutLimit { get; set; } = 20000;

        #endregion

        #endregion

        #region Compression

        /// <summary>
        /// Like the other settings files, this overrides Compress to false and Formatting to
        /// Indented.
        /// </summary>
        protected override bool Compress => false;

        #endregion

        #region Loading

        /// <summary>
        /// fileName must include a directory part, because that directory is checked and created
        /// when it is missing.
        /// </summary>
        public static UserSettings Load(string fileName)
        {
            if (!File.Exists(fileName))
            {
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                }
                
                // The first-run instance gets FileName set so that the following Save knows where
                // to write.
                UserSettings userSettings = new UserSettings() { FileName = fileName, DefaultCrmPreferences = new CrmPreferences() };

                // Writing at once means the next Load finds the file and reads it, instead of
                // building defaults again.
                userSettings.Save();

                return userSettings;
            }
            else
            {
                return Load<UserSettings>(fileName, false);
            }
        }

        protected override Newtonsoft.Json.Formatting Formatting => Newtonsoft.Json.Formatting.Indented;

        #endregion
    }
}
