using System;
using System.Collections.Generic;
using System.Linq;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;

namespace WelveLio.Common.Controllers
{
    /// <summary>
    /// Loads the licence files saved on this machine and tells whether one of them is valid.
    /// </summary>
    public class LicensingController
    {
        #region Fields

        private readonly Version _version;
        private readonly string _licenseFileDirectory;

        #endregion

        #region Constructors

        /// <summary>
        /// licenseFileDirectory is where the licence files are kept; null for the folder that
        /// LicenseHelper.ActivateLicense saves them to (FileHelper.ApplicationDataDirectory).
        /// </summary>
        public LicensingController(UserSettings userSettings, Version version, string licenseFileDirectory)
        {
            _version = version;
            _licenseFileDirectory = licenseFileDirectory;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the licences of this product and version whose files are valid for this machine
        /// </summary>
        public List<LicenseFileInfo> Licenses { get; private set; } = new List<LicenseFileInfo>();

        /// <summary>
        /// Returns whether a loaded licence is in force: a full licence, or a trial that has not expired
        /// </summary>
        public bool HasValidLicense => Licenses.Any(l => !l.IsTrial || l.ExpirationDate.Date >= DateTime.Today);

        #endregion

        #region Methods

        public void LoadLicensing()
        {
            var productNames = new List<string> { LicenseHelper.ProductName, LicenseHelper.TrialProductName };
            Licenses = LicenseHelper.GetValidLicenseFileInfos(productNames, _licenseFileDirectory ?? FileHelper.ApplicationDataDirectory)
                .Where(l => l.Version == null || l.Version.Major == _version.Major)
                .ToList();
        }

        #endregion
    }
}
