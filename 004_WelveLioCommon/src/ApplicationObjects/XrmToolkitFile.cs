/*
 * Holds the organizations kept in the shared settings file and watches that file for writes made
 * from outside. The organization list is serialized through the private _organizations property,
 * which re-sorts by OrganizationName on each read, and OnDeserialized links each loaded
 * organization back to this instance. After every load or save a FileSystemWatcher is set up on
 * the file, while a save pauses it so the object's own write does not raise
 * FileChangedByOutsideSource. Dispose detaches and releases the watcher.
 */
using WelveLio.Common.Helpers;
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.IO;
using Newtonsoft.Json;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// A Object model holding all settings in the *.crmexplorer file.
    /// </summary>
    [Serializable]
    public class XrmToolkitFile : SerializableBase<XrmToolkitFile>, IDisposable
    {
        #region Events

        /// <summary>
        /// Occurs when the File as been changed by an outside source
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<EventArgs> FileChangedByOutsideSource;

        #endregion

        #region Organizations

        [JsonIgnore]
        private List<CrmOrganization> _organizationsCollection { get; set; } = new List<CrmOrganization>();

        /// <summary>
        /// Every read swaps in a new copy sorted by OrganizationName, so Organizations wrappers
        /// taken earlier keep showing the old list.
        /// </summary>
        [JsonProperty]
        private List<CrmOrganization> _organizations
        {
            get
            {
                _organizationsCollection = _organizationsCollection.OrderBy(o => o.OrganizationName).ToList();
                return _organizationsCollection;
            }
            set => _organizationsCollection = value;
        }

        /// <summary>
        /// Method to return all organizations
        /// </summary>
        [JsonIgnore]
        public ReadOnlyCollection<CrmOrganization> Organizations => new ReadOnlyCollection<CrmOrganization>(_organizations);

        /// <summary>
        /// Organizations already present are skipped; organization must not be null, because its
        /// back-link is set right after it is added.
        /// </summary>
        public void AddNewOrganization(CrmOrganization organization)
        {
            if (!_organizations.Contains(organization))
            {
                _organizations.Add(organization);
                organization.XrmToolkitFile = this;
            }
        }

        /// <summary>
        /// Removes the entry but leaves the organization's XrmToolkitFile link unchanged.
        /// </summary>
        public void RemoveOrganization(CrmOrganization organization)
        {
            if (_organizations.Contains(organization))
            {
                _organizations.Remove(organization);
            }
        }

        #endregion

        #region Deserialization

        /// <summary>
        /// Loaded organizations get the same back-link that AddNewOrganization sets.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserialized(StreamingContext context)
        {
            foreach (var organization in _organizations)
            {
                organization.XrmToolkitFile = this;
            }
        }

        #endregion

        #region Compression

        protected override bool Compress => false;

        #endregion

        #region Load

        public static XrmToolkitFile Load(string fileName)
        {
            return Load<XrmToolkitFile>(fileName, false);
        }

        #endregion

        #region Formatting

        protected override Newtonsoft.Json.Formatting Formatting => Newtonsoft.Json.Formatting.Indented;

        #endregion

        #region File Management

        /// <summary>
        /// Watching starts once loading finishes; configureFileWatcher does nothing while FileName
        /// is empty or the file does not exist.
        /// </summary>
        protected override void OnAfterLoad()
        {
            base.OnAfterLoad();
            configureFileWatcher();
        }

        /// <summary>
        /// Watching is off while handlers run, so changes made during that time raise no further
        /// events; it is turned back on afterwards.
        /// </summary>
        void _fileWatcher_Changed(object sender, FileSystemEventArgs e)
        {
            ChangeEnableRaisingEvents(false);
            FileChangedByOutsideSource?.Invoke(this, new EventArgs());
            ChangeEnableRaisingEvents(true);
        }

        /// <summary>
        /// Watching stops before the base save step, so the save's own write is not reported as an
        /// outside change.
        /// </summary>
        protected override void OnBeforeSave()
        {
            ChangeEnableRaisingEvents(false);
            base.OnBeforeSave();
        }

        /// <summary>
        /// Turns watching back on, creating the watcher if this save was the first to produce the
        /// file.
        /// </summary>
        protected override void OnAfterSave()
        {
            base.OnAfterSave();
            configureFileWatcher();
        }

        private object fileWatcherDisposeLock = new object();
        /// <summary>
        /// Needs a non-empty FileName for an existing file. A new watcher replaces the old one only
        /// when none exists or the watched file name or folder differs; otherwise the current one is kept and
        /// simply re-enabled.
        /// </summary>
        private void configureFileWatcher()
        {
            if (!string.IsNullOrEmpty(FileName) && File.Exists(FileName))
            {
                // The lock keeps creation and disposal from interleaving; Monitor locks are
                // re-entrant, so the FileWatcher getter called inside it does not block.
                lock (fileWatcherDisposeLock)
                {
                    if (FileWatcher == null || FileWatcher.Filter != Path.GetFileName(FileName) || FileWatcher.Path != Path.GetDirectoryName(FileName))
                    {
                        if (FileWatcher != null)
                        {
                            DisposeOfFileWatcher();
                        }

                        // Watches a single file for last-write and creation-time changes.
                        _fileWatcher = new FileSystemWatcher(Path.GetDirectoryName(FileName), Path.GetFileName(FileName))
                        {
                            NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.CreationTime
                        };

                        _fileWatcher.Changed += new FileSystemEventHandler(_fileWatcher_Changed);
                    }

                    ChangeEnableRaisingEvents(true);
                }
            }
        }

        private FileSystemWatcher _fileWatcher;

        private void ChangeEnableRaisingEvents(bool enableRaisingEvents)
        {
            if (this.FileWatcher != null)
            {
                FileWatcher.EnableRaisingEvents = enableRaisingEvents;
            }
        }

        private FileSystemWatcher FileWatcher
        {
            get
            {
                lock (fileWatcherDisposeLock)
                {
                    return _fileWatcher;
                }
            }
        }

        #endregion

        #region IDisposable

        public void Dispose()
        {
            DisposeOfFileWatcher();
        }

        /// <summary>
        /// When the field is already null, for instance on a second Dispose, this does nothing.
        /// </summary>
        private void DisposeOfFileWatcher()
        {
            lock (fileWatcherDisposeLock)
            {
                if (_fileWatcher != null)
                {
                    // Removing a newly built delegate works because delegates for the same method
                    // and target compare equal.
                    _fileWatcher.Changed -= new FileSystemEventHandler(_fileWatcher_Changed);
                    FileWatcher?.Dispose();
                    _fileWatcher = null;
                }
            }
        }

        #endregion
    }
}
