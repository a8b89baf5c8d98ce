/*
 * Stores one user's login details per organization, matched by organization URL, plus the most
 * recent setting. URLs pass through FileHelper.FormatURL when they are assigned. The recent
 * password is kept in its serialized field only in the form Encryption.Encrypt returns, and it is
 * decrypted again on every read.
 */
using PRINETOR.Utils;
using WelveLio.Common.Helpers;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace WelveLio.Common.ApplicationObjects
{
    /// <summary>
    /// A Object model holding all user specific settings in a *.crmexplorer.user file on a per crm organization basis.
    /// </summary>
    public class XrmToolkitUserSolutionSettingsFile : SerializableBase<XrmToolkitUserSolutionSettingsFile>
    {
        public List<XrmToolkitUserSolutionSetting> UserSolutionSettings { get; set; } = new List<XrmToolkitUserSolutionSetting>();
        public XrmToolkitUserSolutionSetting RecentSetting { get; set; }

        #region Compression

        protected override bool Compress => false;

        #endregion

        #region FindUserSolutionSetting

        /// <summary>
        /// Returns null if the list is null or nothing matches; URLs are compared
        /// case-insensitively, and every stored entry must have a non-null OrganizationURL.
        /// </summary>
        public XrmToolkitUserSolutionSetting FindUserSolutionSetting(string organizationURL)
        {
            if (UserSolutionSettings == null)
                return null;

            // The argument is not passed through FileHelper.FormatURL, so it matches only if it is
            // already in the stored form.
            return UserSolutionSettings.Where(
                    s => s.OrganizationURL.ToLowerInvariant() == organizationURL?.ToLowerInvariant())
                .FirstOrDefault();
        }

        #endregion

        #region Load

        public static XrmToolkitUserSolutionSettingsFile Load(string fileName)
        {
            return SerializableBase<XrmToolkitUserSolutionSettingsFile>.Load<XrmToolkitUserSolutionSettingsFile>(fileName, false);
        }

        protected override Newtonsoft.Json.Formatting Formatting => Newtonsoft.Json.Formatting.Indented;

        #endregion
    }

    public class XrmToolkitUserSolutionSetting
    {
        #region OrganizationURL

        /// <summary>
        /// The raw field is what gets serialized, so a loaded URL is taken as stored and not
        /// formatted again.
        /// </summary>
        [JsonProperty]
        private string _organizationURL;

        [JsonIgnore]
        public string OrganizationURL { get => _organizationURL; set => _organizationURL = FileHelper.FormatURL(value); }

        #endregion

        #region WindowsLoginName

        public string WindowsLoginName { get; set; }
        
        #endregion

        #region Recent Username Login

        public string RecentUsername { get; set; }

        #region RecentPassword

        [JsonProperty]
        private string _recentPassword;

        [JsonIgnore]
        public string RecentPassword
        {
            get
            {
                // Decrypts anew on every read; no decrypted value is kept.
                if (!string.IsNullOrEmpty(_recentPassword))
                    return new Encryption().Decrypt(_recentPassword);

                return null;
            }
            set
            {
                // Null or empty is stored as given, without encryption; e.g. assigning an empty
                // string stores it, and the getter then returns null.
                if (string.IsNullOrEmpty(value))
                {
                    _recentPassword = value;
                    return;
                }

                Encryption encryption = new Encryption();

                _recentPassword = encryption.Encrypt(value);
            }
        }

        public bool StoreRecentPassword { get; set; }

        #endregion
        #endregion       

        #region ConnectionString Login

        public string ConnectionString { get; set; }

        #endregion
    }
}
