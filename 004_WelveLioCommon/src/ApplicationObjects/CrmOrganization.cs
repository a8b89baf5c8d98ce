/*
 * Holds one saved organization: its formatted URLs, version, connection and MFA settings, selected
 * solution, preferences and the projects it owns. Projects live in a private list that Json.NET
 * serializes through the private _projects property, and every read of that property re-sorts the
 * list by name, so Projects, AllFiles and the Find methods all work in name order. AddProject,
 * RemoveProject and OnDeserialized keep each project's CrmOrganization back-reference in step.
 * Save passes the work to the attached XrmToolkitFile, if there is one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Resources;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
using PRINETOR.Crm.Common.Helpers;
using PRINETOR.Utils;
using WelveLio.Common.CodeGeneration;
using WelveLio.Common.Helpers;
using Newtonsoft.Json;
using System.Net;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// This object represents the organization we are trying to connect to and its Discover URL.
    /// </summary>
    [Serializable()]
    public class CrmOrganization
    {
        /// <summary>
        /// These fields store the result of FileHelper.FormatURL for the assigned value, not the
        /// raw input.
        /// </summary>
        private String _discoveryURL;
        private String _organizationURL;
        private String _homeRealmUri;

        /// <summary>
        /// Gets or sets the discovery URL.
        /// </summary>
        public String DiscoveryURL
        {
            get
            {
                return _discoveryURL;
            }
            set
            {
                _discoveryURL = FileHelper.FormatURL(value);
            }
        }

        /// <summary>
        /// Gets or sets the org service URL.
        /// </summary>
        public String OrganizationURL
        {
            get
            {
                return _organizationURL;
            }
            set
            {
                _organizationURL = FileHelper.FormatURL(value);
            }
        }

        /// <summary>
        /// Gets or sets the home realm URI (used for validating CRM credentials).
        /// </summary>
        public String HomeRealmUri
        {
            get
            {
                return _homeRealmUri;
            }
            set
            {
                _homeRealmUri = FileHelper.FormatURL(value);
            }
        }

        /// <summary>
        /// Gets or sets the organization version.
        /// </summary>
        public System.Version OrganizationVersion { get; set; }


        /// <summary>
        /// Gets or sets the saved MFA client/application id.
        /// </summary>
        public String MFAAppId { get; set; }

        /// <summary>
        /// Gets or sets the saved MFA return url.
        /// </summary>
        public String MFAReturnUrl { get; set; }

        /// <summary>
        /// Json.NET reads and writes projects through this property because Projects is ignored.
        /// Each get replaces _projectsCollection with a new list sorted by Name and returns it.
        /// Adds and removes made through it therefore reach the stored list, but a list taken
        /// earlier does not see later changes.
        /// </summary>
        [JsonProperty]
        private List<Project> _projects
        {
            get
            {
                this._projectsCollection = this._projectsCollection.OrderBy(p => p.Name).ToList();
                return this._projectsCollection;
            }
            set
            {
                this._projectsCollection = value;
            }
        }

        [JsonIgnore]
        public ReadOnlyCollection<Project> Projects
        {
            get
            {
                // Wraps the list as it stands now; the next read of _projects builds a new list,
                // so this wrapper does not show later adds or removes.
                return new ReadOnlyCollection<Project>(_projects);
            }
        }

        /// <summary>
        /// Adds the project only when List.Contains does not find it, and points the project's
        /// back-reference here. A duplicate changes nothing.
        /// </summary>
        public void AddProject(Project project)
        {
            if (!_projects.Contains(project))
            {
                _projects.Add(project);
                project.CrmOrganization = this;
            }
        }

        /// <summary>
        /// A project that is not in the list keeps whatever CrmOrganization it already had.
        /// </summary>
        public void RemoveProject(Project project)
        {
            if (_projects.Contains(project))
            {
                _projects.Remove(project);
                project.CrmOrganization = null;
            }
        }

        /// <summary>
        /// Plugin projects match on PluginAssembly.Id and Silverlight projects on CrmId; projects
        /// with any other settings type never match. The first hit in name order wins.
        /// </summary>
        public Project FindProject(Guid assemblyId)
        {
            return _projects
               .Where(p =>
                    (
                        ((p.ProjectSettings is PluginSettings) && (p.GetProjectSettings<PluginSettings>().PluginAssembly.Id == assemblyId)) ||
                        ((p.ProjectSettings is SilverlightSettings) && (p.GetProjectSettings<SilverlightSettings>().CrmId == assemblyId))
                    )
               ).FirstOrDefault();
        }

        /// <summary>
        /// Compares lowercase names, first against Name for all projects and only then against
        /// NameWithoutExtension, so a full-name match wins. A null projectName matches a project
        /// whose Name is null.
        /// </summary>
        public Project FindProject(String projectName)
        {
            projectName = projectName?.ToLowerInvariant();
            var returnValue = _projects.FirstOrDefault(p => p.Name?.ToLowerInvariant() == projectName);
            if (returnValue == null)
            {
                returnValue = _projects.FirstOrDefault(p => p.NameWithoutExtension?.ToLowerInvariant() == projectName);
            }
            return returnValue;
        }

        /// <summary>
        /// The empty id returns null straight away; otherwise the first file with a matching id is
        /// returned, searching projects in name order.
        /// </summary>
        public FileBase FindFile(Guid crmId)
        {
            if (crmId == Guid.Empty)
            {
                return null;
            }

            return Projects
                .SelectMany(f => f.Files)
                .Where(f => f.CrmId == crmId)
                .FirstOrDefault();
        }
        /// <summary>
        /// A match must be a T or a type derived from T.
        /// </summary>
        public T FindFile<T>(Guid crmId) where T : FileBase
        {
            if (crmId == Guid.Empty)
            {
                return default(T);
            }

            return Projects
                .SelectMany(f => f.Files)
                .Where(f => (f.CrmId == crmId) && (f is T))
                .Select(f => f as T)
                .FirstOrDefault();
        }

        /// <summary>
        /// The runtime type must equal type exactly, so an instance of a subclass does not match.
        /// </summary>
        public FileBase FindFile(Guid crmId, Type type)
        {
            if (crmId == Guid.Empty)
            {
                return default(FileBase);
            }

            return AllFiles
                .Where(f => (f.CrmId == crmId) && (f.GetType() == type))
                .FirstOrDefault();

        }
        /// <summary>
        /// Maps the toolkit file type to a .NET type and passes it to the exact-type search, which
        /// also handles the empty id.
        /// </summary>
        public FileBase FindFile(Guid crmId, eXrmToolkitFileType type)
        {
            var objType = FileHelper.GetObjectType(type);

            return FindFile(crmId, objType);

        }

        /// <summary>
        /// Gets or sets the organization name.
        /// </summary>
        public String OrganizationName { get; set; }

        /// <summary>
        /// Gets or sets the organization name.
        /// </summary>
        public String OrganizationDisplayName { get; set; }

        /// <summary>
        /// Gets or sets the organization UserFriendlyName.
        /// </summary>
        public String UserFriendlyName { get; set; }

        /// <summary>
        /// Gets or sets the selected solution.
        /// </summary>
        public CrmSolution SelectedSolution { get; set; }

        /// <summary>
        /// Gets or sets the file this object was loaded from.
        /// </summary>
        [IgnoreDataMember]
        [JsonIgnore]
        public XrmToolkitFile XrmToolkitFile
        {
            get
            {
                return _xrmTooklitFile;
            }
            set
            {
                _xrmTooklitFile = value;
            }
        }

        /// <summary>
        /// Runs after loading and restores the same back-reference that AddProject sets.
        /// </summary>
        [OnDeserialized()]
        internal void OnDeserialized(StreamingContext context)
        {
            foreach (var project in _projects)
            {
                project.CrmOrganization = this;
            }
        }

        public void Save()
        {
            if (this.XrmToolkitFile != null)
            {
                this.XrmToolkitFile.Save();
            }
        }

        /// <summary>
        /// Builds a new flat list on every read; changing that list does not change the projects.
        /// </summary>
        [JsonIgnore()]
        public List<FileBase> AllFiles
        {
            get
            {
                return Projects
                 .SelectMany(f => f.Files)
                 .ToList();
            }
        }

        #region " Serialize/Deserialize Fields "

        /// <summary>
        /// Gets the saved connection type.
        /// </summary>
        public ConnectionType ConnectionType { get; set; } = ConnectionType.Properties;

        /// <summary>
        /// Gets the saved connection protocol.
        /// </summary>
        public SecurityProtocolType? ConnectionProtocol { get; set; } = SecurityProtocolType.SystemDefault;

        /// <summary>
        /// The actual project storage. It is left out of JSON so that only _projects carries the
        /// projects, and it starts empty so the sorting getter has a list to work on.
        /// </summary>
        [JsonIgnore]
        private List<Project> _projectsCollection { get; set; } = new List<Project>();

        /// <summary>
        /// Left out of binary, data-contract and JSON serialization. After loading it is null, and
        /// Save does nothing until XrmToolkitFile is assigned.
        /// </summary>
        [NonSerialized]
        [IgnoreDataMember]
        [JsonIgnore]
        private XrmToolkitFile _xrmTooklitFile;

        public CrmPreferences OrganizationPreferences { get; set; } = new CrmPreferences();

        #endregion
    }
}
