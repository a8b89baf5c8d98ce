/*
 * Reads and caches facts that identify the machine and its user: the boot disk's serial number,
 * the processor ID, a network card's MAC address, the machine name and the domain-qualified user
 * name. It also offers pass-through checks for a server OS, a remote session and screen DPI. Each
 * cached value sits in a private static field that starts empty. A getter queries again only while
 * its field is null or empty, so a lookup that fails or finds nothing is retried on the next call.
 * Errors inside the WMI lookups are caught and dropped, which leaves an empty result instead of an
 * exception.
 */
#region "Imports"

using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using System.Management;
using System.Windows.Forms;
using System.Drawing;

#endregion

namespace PRINETOR.Utils
{
    /// <summary>
    /// A helper full of useful computer methods and properties.
    /// </summary>
    public static class ComputerHelper
    {


        #region Member Variables
        /// <summary>
        /// Holds the drive serial once it is found; it stays empty when any of the three WMI steps
        /// fails.
        /// </summary>
        private static string _osHardDriveSerialNumber = string.Empty;
        private static string _processorID = string.Empty;
        private static string _macAddress = string.Empty;
        private static string _computerName = string.Empty;
        private static string _windowsUserName = string.Empty;
        #endregion
        #region Methods

        /// <summary>
        /// Returns the serial number of the computers storage system.
        /// </summary>
        public static string GetOSHardDriveSerialNumber()
        {
            if (string.IsNullOrEmpty(_osHardDriveSerialNumber)==true)
            {
                ManagementObjectSearcher oManagementObjectSearcher = null;
                string strDriveID = null;
                string strDiskPartition = null;
                try
                {
                    // Step one finds the partition flagged as BootPartition and keeps its
                    // DeviceID, text such as "Disk #0, Partition #0".
                    oManagementObjectSearcher = new ManagementObjectSearcher("Select * From Win32_DiskPartition");
                    foreach (System.Management.ManagementObject objTemp in oManagementObjectSearcher.Get())
                    {
                        if ((bool)objTemp["BootPartition"])
                        {
                            strDriveID = ((string)(objTemp["DeviceID"]));
                            break;
                        }
                    }
                    oManagementObjectSearcher.Dispose();
                    oManagementObjectSearcher = null;

                }
                catch (Exception ex)
                {
                }
                strDiskPartition = null;
                try
                {
                    {
                        // Step two walks the drive-to-partition links: a link whose Dependent path
                        // contains the boot partition's ID names its physical drive in the
                        // Antecedent path.
                        oManagementObjectSearcher = new ManagementObjectSearcher("Select * From Win32_DiskDriveToDiskPartition");
                        foreach (ManagementObject objTemp in oManagementObjectSearcher.Get())
                        {
                            // If step one found nothing, strDriveID is null and Contains throws.
                            // The catch then leaves strDiskPartition null, which makes step three
                            // throw as well, so the field stays empty.
                            if ((Convert.ToString(objTemp["Dependent"]).Contains(strDriveID)))
                            {
                                // Keeps the text after the last backslash and strips the quotes,
                                // so an Antecedent ending in DeviceID="\\\\.\\PHYSICALDRIVE0"
                                // yields PHYSICALDRIVE0.
                                strDiskPartition = Convert.ToString(objTemp["Antecedent"]).Substring(Convert.ToString(objTemp["Antecedent"]).LastIndexOf("\\") + 1).Replace(Convert.ToString('"'), "");
                                break;
                            }
                        }
                        oManagementObjectSearcher.Dispose();
                        oManagementObjectSearcher = null;
                    }

                }
                catch (Exception ex)
                {
                }
                try
                {
                    {
                        // Step three picks the drive whose DeviceID, such as \\.\PHYSICALDRIVE0,
                        // contains the name from step two, and reads its serial.
                        oManagementObjectSearcher = new ManagementObjectSearcher("Select * From Win32_DiskDrive");
                        foreach (System.Management.ManagementObject objTemp in oManagementObjectSearcher.Get())
                        {
                            if (Convert.ToString(objTemp["DeviceID"]).Contains(strDiskPartition))
                            {
                                try
                                {
                                    _osHardDriveSerialNumber = Convert.ToString(objTemp["SerialNumber"]).Trim();
                                    break;
                                }
                                catch (Exception ex)
                                {
                                    // Reached when reading SerialNumber throws, for example when
                                    // the object has no such property; the drive's Signature is
                                    // used instead.
                                    _osHardDriveSerialNumber = Convert.ToString(objTemp["Signature"]).Trim();
                                    break;
                                }

                            }
                        }
                        oManagementObjectSearcher.Dispose();
                        oManagementObjectSearcher = null;
                    }

                }
                catch (Exception ex)
                {
                }

            }
            return _osHardDriveSerialNumber;
        }

        /// <summary>
        /// Retrieves the processor ID.
        /// </summary>
        public static string GetProcessorID()
        {
            if (string.IsNullOrEmpty(_processorID)==true)
            {
                try
                {
                    ManagementObjectSearcher oManagementObjectSearcher = null;

                    oManagementObjectSearcher = new ManagementObjectSearcher("Select * From Win32_Processor");
                    foreach (ManagementObject objTemp in oManagementObjectSearcher.Get())
                    {
                        // Each processor overwrites the field, so on a multi-socket machine the
                        // last one enumerated wins. A null ID leaves the field empty, so the query
                        // is retried.
                        _processorID = (string)(objTemp["ProcessorID"]);
                    }
                    oManagementObjectSearcher.Dispose();
                    oManagementObjectSearcher = null;

                }
                catch (Exception ex)
                {
                }
            }
            return _processorID;
        }

        /// <summary>
        /// Retrieves the mac address of the first active network interface.
        /// </summary>
        public static string GetMacAddress()
        {
            if(string.IsNullOrEmpty(_macAddress)==true)
            {
                List<NetworkInterfaceType> validNetworkInterfaces = new List<NetworkInterfaceType>
                    {
                        NetworkInterfaceType.Ethernet,
                        NetworkInterfaceType.Ethernet3Megabit,
                        NetworkInterfaceType.FastEthernetFx,
                        NetworkInterfaceType.FastEthernetT,
                        NetworkInterfaceType.GigabitEthernet,
                        NetworkInterfaceType.Wireless80211
                   };
                // Keeps wired Ethernet kinds and Wi-Fi, sorts them by the numeric
                // NetworkInterfaceType value so Ethernet comes before Wi-Fi, then puts the fastest
                // first within each type.
                foreach (NetworkInterface InterfaceTemp in NetworkInterface.GetAllNetworkInterfaces().Where(InterfaceTemp => validNetworkInterfaces.Contains(InterfaceTemp.NetworkInterfaceType)).OrderBy(InterfaceTemp => InterfaceTemp.NetworkInterfaceType).ThenByDescending(InterfaceTemp => InterfaceTemp.Speed).ToList())
                {   
                    if (InterfaceTemp.GetPhysicalAddress() != null && !string.IsNullOrEmpty(InterfaceTemp.GetPhysicalAddress().ToString()))
                    {
                        // The first interface in that order with a non-empty address wins;
                        // PhysicalAddress.ToString gives bare hex digits such as 001122AABBCC.
                        _macAddress = InterfaceTemp.GetPhysicalAddress().ToString();
                        break;
                    }
                }
            }
            // Stays empty when no interface qualifies, so the search runs again on the next call.
            return _macAddress;
        }

        /// <summary>
        /// Returns the current computers machine name.
        /// </summary>
        public static string GetComputerName()
        {
            if(string.IsNullOrEmpty(_computerName)==true)
            {
                _computerName = Environment.MachineName;
            }
            return _computerName;
        }

        /// <summary>
        /// Checks if the current OS is a server.
        /// </summary>
        public static bool IsServerOS
        {
            get
            {
                // Forwards to OSHelper each time; nothing is cached here.
                return OSHelper.IsServerOS;
            }
        }

        /// <summary>
        /// Determines if the application is running on a terminal server.
        /// </summary>
        public static bool IsTerminalServer
        {
            get
            {
                // True when the process runs inside a Remote Desktop (terminal services) client
                // session.
                return SystemInformation.TerminalServerSession;
            }
        }

        /// <summary>
        /// Returns the current user's windows domain and user name. 
        /// </summary>
        public static string GetUserName()
        {
            if(string.IsNullOrEmpty(_windowsUserName)==true)
            {
                _windowsUserName =Environment.UserDomainName +"\\"+ Environment.UserName;
            }
            return _windowsUserName;
        }

        /// <summary>
        /// Returns the control's horizontal DPI, for example 96 at 100% display scaling or 144 at
        /// 150%. The Graphics object is disposed as soon as the value is read.
        /// </summary>
        public static float GetDPI(Control control)
        {
            using (Graphics g = control.CreateGraphics())
            {
                return g.DpiX;
            }
        }
               #endregion
    }


}
