/*
 * Models one code project inside an organization: its name, preferences, type-specific settings
 * and tracked files. The file list is serialized through the private _files property, which
 * re-sorts by Name on every read, and OnDeserialized points each loaded file back at this project.
 * Lookups search that list by relative path, or by server id together with the exact runtime type.
 * The organization link is never serialized, so CrmOrganization must be set again after loading
 * before Save has any effect.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.Helpers;
using IVsProject = WelveLio.Common.Helpers.IVsProject;

namespace WelveLio.Common.ApplicationObjects
{
    [Serializable]
    [JsonObject]
    public class Project
    {
        #region Properties

        public string Name { get; set; }

        /// <summary>
        /// Strips .csproj or .vbproj regardless of case, e.g. 'Plugins.CSPROJ' gives 'Plugins'; any
        /// other name, including null or blank, is returned unchanged.
        /// </summary>
        public string NameWithoutExtension => string.IsNullOrWhiteSpace(Name)
            ? Name
            : Name.ToLowerInvariant().EndsWith(".csproj") || Name.ToLowerInvariant().EndsWith(".vbproj")
                ? System.IO.Path.GetFileNameWithoutExtension(Name)
                : Name;

        public CrmPreferences ProjectPreferences { get; set; }

        #endregion

        #region Serialized

        [NonSerialized]
        [JsonIgnore]
        private CrmOrganization _crmOrganization;

        /// <summary>
        /// Each read replaces the backing list with a new copy sorted by Name, so the serializer
        /// and every caller see files in name order.
        /// </summary>
        [JsonProperty]
        private List<FileBase> _files
        {
            get
            {
                _filesCollection = _filesCollection.OrderBy(f => f.Name).ToList();
                return _filesCollection;
            }
            set => _filesCollection = value;
        }
        
        #endregion

        #region Constructor

        public Project()
        {

        }

        #endregion

        #region Deserialization

        /// <summary>
        /// Restores each loaded file's Project link, the same link AddFile sets.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            foreach (var file in _files)
            {
                file.Project = this;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Compares relative paths case-insensitively and returns the first match or null;
        /// fileRelativePath must not be null, and files without a path never match.
        /// </summary>
        public FileBase FindFile(string fileRelativePath)
        {
            return Files
                .Where(file => file.RelativeFilePath?.ToLowerInvariant() ==
                               fileRelativePath.ToLowerInvariant())
                .FirstOrDefault();
        }

        /// <summary>
        /// Guid.Empty counts as no id and yields null without searching.
        /// </summary>
        public FileBase FindFile(Guid crmId)
        {
            return crmId == Guid.Empty
                ? null
                : _files.FirstOrDefault(f => f.CrmId == crmId);
        }

        /// <summary>
        /// The file's runtime type must be exactly T, so a file whose type derives from T is not
        /// found and null is returned.
        /// </summary>
        public T FindFile<T>(Guid crmId)
            where T : FileBase
        {
            return FindFile(crmId, typeof(T)) as T;
        }

        public FileBase FindFile(Guid crmId, Type type)
        {
            return crmId == Guid.Empty
                ? null
                : Files.Where(f => f.CrmId == crmId && f.GetType() == type)
                    .FirstOrDefault();
        }

        /// <summary>
        /// Maps the enum to a Type through FileHelper.GetObjectType, then applies the same
        /// exact-type lookup.
        /// </summary>
        public FileBase FindFile(Guid crmId, eXrmToolkitFileType type)
        {
            var t = FileHelper.GetObjectType(type);
            return FindFile(crmId, t);
        }

        #endregion

        #region Files

        [JsonIgnore]
        private List<FileBase> _filesCollection = new List<FileBase>();

        /// <summary>
        /// Wraps the list that _files returns at that moment; later reads replace that list, so a
        /// collection held by a caller does not show files added or removed afterwards.
        /// </summary>
        [JsonIgnore]
        public ReadOnlyCollection<FileBase> Files => new ReadOnlyCollection<FileBase>(_files);

        /// <summary>
        /// Method to add a File
        /// </summary>
        /// <param name="file"></param>
        public void AddFile(FileBase file)
        {
            // Null and already-present files are skipped, so adding the same file twice keeps one
            // entry.
            if (!_files.Contains(file) && file != null)
            {
                _files.Add(file);
                file.Project = this;
            }
        }

        /// <summary>
        /// Method to remove a FileBase
        /// </summary>
        /// <param name="file"></param>
        public void RemoveFile(FileBase file)
        {
            if (_files.Contains(file) && file != null)
            {
                // Clears the back-link before removing, so the detached file no longer refers to
                // this project.
                file.Project = null;
                _files.Remove(file);
            }
        }

        #endregion

        #region CrmOrganization

        /// <summary>
        /// Gets the CrmOrganization
        /// </summary>
        [IgnoreDataMember]
        [JsonIgnore]
        public CrmOrganization CrmOrganization
        {
            get
            {
                return _crmOrganization;
            }
            set
            {
                _crmOrganization = value;
            }
        }
        #endregion

        #region Types

        public static Project CreateFromVSProject(IVsProject vsProject, CrmOrganization organization)
        {
            // organization must not be null, because its preferences are cloned as the project's
            // starting preferences.
            Project proj = new Project() { Name = vsProject.ProjectName, ProjectPreferences = organization.OrganizationPreferences.Clone() };
            proj.ProjectPreferences.ProxyClassGenerationOptions = eProxyClassGenerationOptions.SameAsSolution;

            // Application projects get ApplicationAssemblySettings, a PluginSettings subtype;
            // Silverlight, SolutionFolder and Other projects leave ProjectSettings null.
            if (vsProject.ProjectType == eProjectType.ApplicationProject)
            {
                proj.ProjectSettings = new ApplicationAssemblySettings();
            }
            else if (vsProject.ProjectType == eProjectType.ClassLibrary)
            {
                proj.ProjectSettings = new PluginSettings();
            }
            else if (vsProject.ProjectType == eProjectType.ReportProject)
            {
                proj.ProjectSettings = new ReportSettings();
            }
            else if (vsProject.ProjectType == eProjectType.CrmAssets)
            {
                proj.ProjectSettings = new WebsiteSettings();
            }

            return proj;
        }

        public ProjectSettings ProjectSettings { get; set; }

        public T GetProjectSettings<T>()
            where T : ProjectSettings
        {
            // Yields null when no settings are set or when they are of another type.
            return (this.ProjectSettings as T) ?? default(T);
        }       

        #endregion

        /// <summary>
        /// Saving goes through the owning organization; with no organization attached this does
        /// nothing.
        /// </summary>
        public void Save()
        {   
            //Call save on the underlying solution
            if (CrmOrganization != null)
            {
                CrmOrganization.Save();
            }
        }
    }
}
