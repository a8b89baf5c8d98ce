#region "Imports"

using System;
using System.Linq;
using System.Management;

#endregion

namespace PRINETOR.Utils
{
    /// <summary>
    /// A helper with facts about the operating system.
    /// </summary>
    public static class OSHelper
    {
        #region Member Variables
        private static string _name = string.Empty;
        private static bool? _isServerOS;
        #endregion

        #region Properties

        /// <summary>
        /// Returns the name of the operating system.
        /// </summary>
        public static string Name
        {
            get
            {
                if (string.IsNullOrEmpty(_name) == true)
                {
                    _name = Convert.ToString(GetOperatingSystemValue("Caption"))?.Trim();
                    if (string.IsNullOrEmpty(_name) == true)
                    {
                        _name = Environment.OSVersion.VersionString;
                    }
                }
                return _name;
            }
        }

        /// <summary>
        /// Checks if the current OS is a server edition.
        /// </summary>
        public static bool IsServerOS
        {
            get
            {
                if (_isServerOS.HasValue == false)
                {
                    // ProductType: 1 = workstation, 2 = domain controller, 3 = server
                    object productType = GetOperatingSystemValue("ProductType");
                    _isServerOS = productType != null ? Convert.ToInt32(productType) != 1 : Name.IndexOf("Server", StringComparison.OrdinalIgnoreCase) >= 0;
                }
                return _isServerOS.Value;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Reads one property of the operating system from WMI; null where WMI can't be read.
        /// </summary>
        private static object GetOperatingSystemValue(string propertyName)
        {
            try
            {
                using (ManagementObjectSearcher oManagementObjectSearcher = new ManagementObjectSearcher("Select " + propertyName + " From Win32_OperatingSystem"))
                {
                    return oManagementObjectSearcher.Get().Cast<ManagementObject>().Select(o => o[propertyName]).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        #endregion
    }
}
