/*
 * Talks to a remote licensing service and reads signed license files that are bound to this
 * machine's hardware. The request builders take the machine identifiers either live from
 * ComputerHelper or from a LicenseFileInfo that was parsed earlier. Activation can save the
 * returned file, and deactivation can delete it. Reading runs from GetValidLicenseFileInfos to
 * GetLicenseFileInfo(FileInfo) to GetLicenseFileInfo(string). That last step checks an XML
 * signature against an embedded RSA public key, copies the fields through FindNode, and clears
 * validity when no hardware identifier matches this machine. The XDocument builders give the same
 * trial and activation data as XML instead of a service call.
 */
using BitFactory.Logging;
using PRINETOR.Crm.Common;
using PRINETOR.Utils;
using WelveLio.Common.XrmToolkit.Licensing.Legacy;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Runtime.Serialization;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Holds the values parsed from one license file plus the path it was read from. The parser,
    /// not the file, decides IsValidLicenseFile.
    /// </summary>
    [DataContract]
    public class LicenseFileInfo
    {
        [DataMember]
        public Guid LicenseKey { get; set; }
        [DataMember]
        public string Product { get; set; }
        [DataMember]
        public string EmailAddress { get; set; }
        [DataMember]
        public string ProcessorID { get; set; }
        [DataMember]
        public string HardDriveID { get; set; }
        [DataMember]
        public string MacAddress { get; set; }
        [DataMember]
        public bool IsTerminalServer { get; set; }
        [DataMember]
        public string UserName { get; set; }
        /// <summary>
        /// False when the signature check fails, when any parse step throws, or when none of the
        /// three hardware identifiers matches this computer.
        /// </summary>
        [DataMember]
        public bool IsValidLicenseFile { get; set; }
        [DataMember]
        public Version Version { get; set; }
        [DataMember]
        public bool IsTrial { get; set; }
        /// <summary>
        /// Keeps the DateTime default (MinValue) when the file has no ExpirationDate element.
        /// </summary>
        [DataMember]
        public DateTime ExpirationDate { get; set; }
        /// <summary>
        /// Only the FileInfo overload of GetLicenseFileInfo sets this. DeactivateLicense deletes
        /// the file at this path.
        /// </summary>
        [DataMember]
        public string FilePath { get; set; }
    }
    public class LicenseHelper
    {
        public const string ProductName = "XrmToolkit v6";
        public const string TrialProductName = "XrmToolkit Trial v6";

        /// <summary>
        /// Runs once, before any member of this class is first used.
        /// ServicePointManager.Expect100Continue is a process-wide default, so the change also
        /// affects other HTTP requests made through ServicePoints created afterwards.
        /// </summary>
        static LicenseHelper()
        {
            //Turns off the Expect100Continue header:
            ServicePointManager.Expect100Continue = false;
        }

        /// <summary>
        /// Each call builds a new client with a basic HTTP binding that goes through the system
        /// default proxy. The endpoint is fixed here and is not read from configuration.
        /// </summary>
        private static XrmToolkit.Licensing.Legacy.Licensing2Client GetWebserviceClient()
        {
            string ConfigFilePath = "http://licensing.product-vendor.example/legacy/licensing2.svc";

            Binding binding = new BasicHttpBinding() { UseDefaultWebProxy = true };
            EndpointAddress address = new EndpointAddress(ConfigFilePath);
            return new XrmToolkit.Licensing.Legacy.Licensing2Client(binding, address);
        }

        /// <summary>
        /// The request is built from the values stored in the license file, not from live hardware.
        /// Any exception from the call, not only a timeout, becomes a response whose SystemError is
        /// "Timed Out". Callers must therefore check SystemError instead of catching exceptions.
        /// </summary>
        public static VerifyLicenseResponse2 VerifyLicense(LicenseFileInfo licenseInfo)
        {
             LicenseRequest2 request = GetLicenseRequest2(licenseInfo);

            XrmToolkit.Licensing.Legacy.Licensing2Client proxy = GetWebserviceClient();

            VerifyLicenseResponse2 response;

            try
            {
                response = proxy.VerifyLicense(request);
            }
            catch
            {
                response = new VerifyLicenseResponse2();
                response.SystemError = "Timed Out";
            }

            return response;
        }

        /// <summary>
        /// Unlike VerifyLicense, this lets exceptions from the service call reach the caller. The
        /// product name is always ProductName, and the identifiers are read live from this machine.
        /// </summary>
        public static ActivateLicenseResponse2 ActivateLicense(Guid licenseKey, Version version, string licenseFileDirectory = null)
        {
            LicenseRequest2 request = GetLicenseRequest2(licenseKey, version);
            request.ProductName = ProductName;

            XrmToolkit.Licensing.Legacy.Licensing2Client proxy = GetWebserviceClient();
            ActivateLicenseResponse2 response = proxy.ActivateLicense(request);

            //Only save the file if its not the license server:
            if (response.IsValid && !string.IsNullOrEmpty(licenseFileDirectory))
            {
                LicenseHelper.SaveLicenseFile(licenseFileDirectory, response.LicenseFile);
            }

            return response;
        }

        /// <summary>
        /// Sends an empty license key with the live hardware identifiers and the trial product
        /// name. Nothing is saved to disk here; the response is only returned.
        /// </summary>
        public static RequestTrialLicenseResponse2 RequestTrialLicense(string emailAddress, Version version)
        {
            LicenseRequest3 request = GetLicenseRequest3(Guid.Empty, version);
            request.EmailAddress = emailAddress;
            request.ProductName = TrialProductName;

            XrmToolkit.Licensing.Legacy.Licensing2Client proxy = GetWebserviceClient();
            RequestTrialLicenseResponse2 response = proxy.RequestTrialLicense2(request);

            return response;
        }

        /// <summary>
        /// Builds the request from the stored file values. FilePath must be set before this is
        /// called, because File.Delete throws on a null path. The file is removed only when the
        /// service reports WasDeactivated.
        /// </summary>
        public static DeactivateLicenseResponse2 DeactivateLicense(LicenseFileInfo license)
        {
            LicenseRequest2 request = GetLicenseRequest2(license);

            XrmToolkit.Licensing.Legacy.Licensing2Client proxy = GetWebserviceClient();
            DeactivateLicenseResponse2 response = proxy.DeactivateLicense(request);
            if (response.WasDeactivated)
            {
                System.IO.File.Delete(license.FilePath);
            }

            return response;
        }

        /// <summary>
        /// Reads the identifiers live from this machine. On a server OS the request is marked as a
        /// terminal server and carries the user name. On other systems UserName stays unset.
        /// ProductName is not set here, so callers must set it.
        /// </summary>
        private static LicenseRequest2 GetLicenseRequest2(Guid LicenseKey, Version version)
        {
            LicenseRequest2 request = new LicenseRequest2();
            request.HardDriveID = ComputerHelper.GetOSHardDriveSerialNumber();
            request.ProcessorID = ComputerHelper.GetProcessorID();
            request.MacAddress = ComputerHelper.GetMacAddress();
            if (ComputerHelper.IsServerOS)
            {
                request.IsTerminalServer = true;
                request.UserName = ComputerHelper.GetUserName();
            }
            else
            {
                request.IsTerminalServer = false;
            }
            request.Version = version;
            request.LicenseKey = LicenseKey;
            request.CurrentDateTime = DateTime.Now.ToUniversalTime(); //Date Time should really be done in GMT time to get around any date time zone issues:

            return request;
        }

        /// <summary>
        /// Fills the same fields as GetLicenseRequest2 but builds the newer request type. It also
        /// logs each identifier and the OS name, which helps when a license fails to match.
        /// </summary>
        private static LicenseRequest3 GetLicenseRequest3(Guid LicenseKey, Version version)
        {
            AssemblyLogger.LogInfo("GetLicenseRequest3()");
            LicenseRequest3 request = new LicenseRequest3();
            request.HardDriveID = ComputerHelper.GetOSHardDriveSerialNumber();
            request.ProcessorID = ComputerHelper.GetProcessorID();
            request.MacAddress = ComputerHelper.GetMacAddress();
            AssemblyLogger.LogInfo("HardDriveID: " + request.HardDriveID);
            AssemblyLogger.LogInfo("ProcessorID: " + request.ProcessorID);
            AssemblyLogger.LogInfo("MacAddress: " + request.MacAddress);
            AssemblyLogger.LogInfo("OS Name: " + OSHelper.Name);
            if (ComputerHelper.IsServerOS)
            {
                request.IsTerminalServer = true;
                request.UserName = ComputerHelper.GetUserName();
            }
            else
            {
                request.IsTerminalServer = false;
            }
            request.Version = version;
            request.LicenseKey = LicenseKey;
            request.CurrentDateTime = DateTime.Now.ToUniversalTime(); //Date Time should really be done in GMT time to get around any date time zone issues:

            return request;
        }

        /// <summary>
        /// Copies the identifiers stored in a parsed license file instead of querying the hardware.
        /// The request therefore describes the machine the file was issued for. Unlike its
        /// LicenseRequest2 counterpart, it also carries EmailAddress.
        /// </summary>
        private static LicenseRequest3 GetLicenseRequest3(LicenseFileInfo LicenseInfo)
        {
            LicenseRequest3 request = new LicenseRequest3();
            request.HardDriveID = LicenseInfo.HardDriveID;
            request.ProcessorID = LicenseInfo.ProcessorID;
            request.MacAddress = LicenseInfo.MacAddress;
            request.IsTerminalServer = LicenseInfo.IsTerminalServer;
            request.UserName = LicenseInfo.UserName;
            request.Version = LicenseInfo.Version;
            request.LicenseKey = LicenseInfo.LicenseKey;
            request.CurrentDateTime = DateTime.Now.ToUniversalTime(); //Date Time should really be done in GMT time to get around any date time zone issues:
            request.ProductName = LicenseInfo.Product;
            request.EmailAddress = LicenseInfo.EmailAddress;

            return request;
        }

        /// <summary>
        /// Used by VerifyLicense and DeactivateLicense. Only the timestamp comes from this machine;
        /// every other value comes from the file.
        /// </summary>
        private static LicenseRequest2 GetLicenseRequest2(LicenseFileInfo LicenseInfo)
        {
            LicenseRequest2 request = new LicenseRequest2();
            request.HardDriveID = LicenseInfo.HardDriveID;
            request.ProcessorID = LicenseInfo.ProcessorID;
            request.MacAddress = LicenseInfo.MacAddress;
            request.IsTerminalServer = LicenseInfo.IsTerminalServer;
            request.UserName = LicenseInfo.UserName;
            request.Version = LicenseInfo.Version;
            request.LicenseKey = LicenseInfo.LicenseKey;
            request.CurrentDateTime = DateTime.Now.ToUniversalTime(); //Date Time should really be done in GMT time to get around any date time zone issues:
            request.ProductName = LicenseInfo.Product;

            return request;
        }

        /// <summary>
        /// Produces an offline XML form of the data that RequestTrialLicense sends. Bool content is
        /// written as "true" or "false". A null UserName, as on a non-server OS, gives an empty
        /// element.
        /// </summary>
        public static XDocument GetTrialLicenseFileRequest(string EmailAddress, Version version)
        {
            LicenseRequest3 request = GetLicenseRequest3(Guid.Empty, version);
            request.EmailAddress = EmailAddress;
            request.ProductName = TrialProductName;

            XDocument doc = new XDocument();
            XElement Root = new XElement("TrialLicenseRequest");
            doc.Add(Root);
            Root.Add(new XElement("EmailAddress", request.EmailAddress));
            Root.Add(new XElement("HardDriveID", request.HardDriveID));
            Root.Add(new XElement("IsTerminalServer", request.IsTerminalServer));
            Root.Add(new XElement("MacAddress", request.MacAddress));
            Root.Add(new XElement("ProcessorID", request.ProcessorID));
            Root.Add(new XElement("ProductName", request.ProductName));
            Root.Add(new XElement("UserName", request.UserName));
            Root.Add(new XElement("Version", request.Version.ToString(1)));

            return doc;
        }

        /// <summary>
        /// Builds the offline XML form of an activation request from live identifiers. LicenseKey
        /// is written in the standard hyphenated Guid format.
        /// </summary>
        public static XDocument GetActivateLicenseFileRequest(Guid LicenseKey, Version version)
        {
            LicenseRequest3 request = GetLicenseRequest3(LicenseKey, version);

            XDocument doc = new XDocument();
            XElement Root = new XElement("ActivateLicenseRequest");
            doc.Add(Root);
            Root.Add(new XElement("HardDriveID", request.HardDriveID));
            Root.Add(new XElement("IsTerminalServer", request.IsTerminalServer));
            Root.Add(new XElement("LicenseKey", request.LicenseKey));
            Root.Add(new XElement("MacAddress", request.MacAddress));
            Root.Add(new XElement("ProcessorID", request.ProcessorID));
            Root.Add(new XElement("ProductName", request.ProductName));
            Root.Add(new XElement("UserName", request.UserName));
            Root.Add(new XElement("Version", request.Version.ToString(1)));

            return doc;
        }

        /// <summary>
        /// Creates the directory when it is missing, then writes to a new random name each time.
        /// For example, "ab12cd34.ef5" becomes "ab12cd34ef5.license". Existing license files are
        /// never overwritten, so repeated activations leave several files.
        /// </summary>
        public static void SaveLicenseFile(string LicenseFileDirectory, string LicenseFile)
        {
            if (!Directory.Exists(LicenseFileDirectory))
            {
                Directory.CreateDirectory(LicenseFileDirectory);
            }

            string filename = Path.GetRandomFileName().Replace(".", "") + ".license";
            filename = Path.Combine(LicenseFileDirectory, filename);

            File.WriteAllText(filename, LicenseFile);
        }

        /// <summary>
        /// Scans only the top level of each directory. A directory that does not exist is logged
        /// and skipped. The extension compare is exact and case-sensitive, so ".LICENSE" files are
        /// ignored. A file is kept only when it is valid and its Product is in ValidProductNames.
        /// The same license found in two directories is added twice. The result is empty, never
        /// null, when nothing qualifies.
        /// </summary>
        public static List<LicenseFileInfo> GetValidLicenseFileInfos(List<string> ValidProductNames, params string[] licenseFileDirectories)
        {
            List<LicenseFileInfo> licenses = new List<LicenseFileInfo>();

            foreach (string licenseFileDirectory in licenseFileDirectories)
            {
                DirectoryInfo dir = new DirectoryInfo(licenseFileDirectory);
                if (!dir.Exists)
                {
                    AssemblyLogger.LogInfo("License directory does not exist. No licenses found.");
                    continue;
                }

                foreach (FileInfo fi in dir.GetFiles())
                {
                    if (fi.Extension == ".license")
                    {
                        AssemblyLogger.LogInfo("License file found: " + fi.Name);
                        LicenseFileInfo licenseInfo = GetLicenseFileInfo(fi);

                        if(licenseInfo.IsValidLicenseFile && ValidProductNames.Contains(licenseInfo.Product))
                        {
                            AssemblyLogger.LogInfo("ExpirationDate: " + licenseInfo.ExpirationDate.ToString());
                            AssemblyLogger.LogInfo("HardDriveID: " + licenseInfo.HardDriveID);
                            AssemblyLogger.LogInfo("IsTerminalServer: " + licenseInfo.IsTerminalServer.ToString());
                            AssemblyLogger.LogInfo("IsTrial: " + licenseInfo.IsTrial.ToString());
                            AssemblyLogger.LogInfo("IsValidLicenseFile: " + licenseInfo.IsValidLicenseFile.ToString());
                            AssemblyLogger.LogInfo("MacAddress: " + licenseInfo.MacAddress);
                            AssemblyLogger.LogInfo("ProcessorID: " + licenseInfo.ProcessorID);
                            AssemblyLogger.LogInfo("Product: " + licenseInfo.Product);
                            AssemblyLogger.LogInfo("UserName: " + licenseInfo.UserName);
                            AssemblyLogger.LogInfo("Version: " + licenseInfo.Version?.ToString());
                            AssemblyLogger.LogInfo("EmailAddress: " + licenseInfo.EmailAddress);
                            licenses.Add(licenseInfo);
                        }
                        else
                        {
                            AssemblyLogger.LogInfo("Not a valid license file.");
                        }
                    }
                }
            }

            return licenses;
        }

        /// <summary>
        /// Loading happens outside any try, so a missing file or malformed XML throws to the
        /// caller, including GetValidLicenseFileInfos. The document is written back out as ASCII
        /// into a memory stream and read as a string for the string parser. FilePath is set
        /// afterwards.
        /// </summary>
        public static LicenseFileInfo GetLicenseFileInfo(FileInfo FileInfoTemp)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(FileInfoTemp.FullName);
            using (MemoryStream ms = new MemoryStream())
            {
                XmlTextWriter xmltw = new XmlTextWriter(ms, System.Text.Encoding.ASCII);
                doc.WriteTo(xmltw);
                xmltw.Flush();
                ms.Position = 0;
                LicenseFileInfo licenseInfo = LicenseHelper.GetLicenseFileInfo(new StreamReader(ms).ReadToEnd());
                licenseInfo.FilePath = FileInfoTemp.FullName;
                return licenseInfo;
            }
        }

        /// <summary>
        /// Never throws for bad content. Every failure ends in IsValidLicenseFile = false, and the
        /// fields read before the failure are kept.
        /// </summary>
        internal static LicenseFileInfo GetLicenseFileInfo(string LicenseXML)
        {
            LicenseFileInfo licenseInfo = new LicenseFileInfo();

            try
            {
                // Public RSA key in the XML form that FromXmlString accepts. Only a signature made
                // with the matching private key passes CheckSignature.
                string publicKeyToken = "<RSAKeyValue>" + Environment.NewLine +
                "    <Modulus>gx73uWd7K1frYBkzLSLnSRP/bx4R5kk+4wImvUrYqHmZWgbAnbYiuKbpYLJphJZ9iwYJnSkFWgiKCuWnZmi2jQ==</Modulus>" + Environment.NewLine +
                "    <Exponent>/5U=</Exponent>" + Environment.NewLine +
                    "</RSAKeyValue>";

                // FromXmlString on the next line replaces the key generated for the size given
                // here.
                RSACryptoServiceProvider RSA = new RSACryptoServiceProvider(512);
                RSA.FromXmlString(publicKeyToken);

                XmlDocument doc = new XmlDocument();
                doc.LoadXml(LicenseXML);
                SignedXml SignedXml2 = new SignedXml(doc);
                SignedXml2.SignedInfo.CanonicalizationMethod = SignedXml.XmlDsigC14NTransformUrl; // Set the canonicalization method.

                // A missing or malformed Signature element makes LoadXml throw. That is caught
                // here and marks the file invalid.
                try
                {
                    XmlNode node1 = doc.GetElementsByTagName("Signature", SignedXml.XmlDsigNamespaceUrl)[0];			// Retrieve the signature element.
                    SignedXml2.LoadXml((XmlElement)node1);			// Load the signature node.
                }
                catch (Exception ex)
                {
                    licenseInfo.IsValidLicenseFile = false;
                }

                // This result overwrites the flag set above, so the signature check decides
                // validity before the hardware test below.
                if (SignedXml2.CheckSignature(RSA) == true)
                {
                    licenseInfo.IsValidLicenseFile = true;
                }
                else
                {
                    licenseInfo.IsValidLicenseFile = false;
                }

                // The fields are read whatever the signature result, so callers still see the data
                // of an invalid file. FindNode takes the first element with each name anywhere in
                // the document.
                XmlNode dataNode;
                dataNode = null;
                dataNode = FindNode(doc, "LicenseKey");
                if (dataNode != null)
                {
                    // A key that is not a valid Guid throws FormatException. The outer catch then
                    // marks the file invalid.
                    licenseInfo.LicenseKey = new Guid(dataNode.InnerText);
                }

                dataNode = FindNode(doc, "Product");
                if (dataNode != null)
                {
                    licenseInfo.Product = dataNode.InnerText;
                }

                dataNode = FindNode(doc, "EmailAddress");
                if (dataNode != null)
                {
                    licenseInfo.EmailAddress = dataNode.InnerText;
                }

                dataNode = FindNode(doc, "Version");
                if (dataNode != null)
                {
                    // Version needs two to four numeric parts. "6.0" parses, but "6" throws and
                    // makes the file invalid.
                    licenseInfo.Version = new Version(dataNode.InnerText);
                }

                dataNode = FindNode(doc, "HardDriveID");
                if (dataNode != null)
                {
                    licenseInfo.HardDriveID = dataNode.InnerText;
                }

                dataNode = FindNode(doc, "ProcessorID");
                if (dataNode != null)
                {
                    licenseInfo.ProcessorID = dataNode.InnerText;
                }

                dataNode = FindNode(doc, "MacAddress");
                if (dataNode != null)
                {
                    licenseInfo.MacAddress = dataNode.InnerText;
                }

                dataNode = FindNode(doc, "IsTerminalServer");
                if (dataNode != null)
                {
                    // bool.Parse accepts "true" or "false" in any case. Any other text throws.
                    licenseInfo.IsTerminalServer = bool.Parse(dataNode.InnerText);
                }

                dataNode = FindNode(doc, "UserName");
                if (dataNode != null)
                {
                    licenseInfo.UserName = dataNode.InnerText;
                }

                dataNode = FindNode(doc, "IsTrial");
                if (dataNode != null)
                {
                    licenseInfo.IsTrial = bool.Parse(dataNode.InnerText);
                }

                dataNode = FindNode(doc, "ExpirationDate");
                if (dataNode != null)
                {
                    // Takes month, day, and four-digit year separated by slashes; leading zeros
                    // are optional. An ISO-style value with dashes throws and makes the file
                    // invalid.
                    licenseInfo.ExpirationDate = System.DateTime.ParseExact(dataNode.InnerText, "M/d/yyyy", CultureInfo.InvariantCulture);
                }

                // The license is invalid if none of the hardware identifiers match this computer
                if (licenseInfo.HardDriveID != ComputerHelper.GetOSHardDriveSerialNumber() && licenseInfo.ProcessorID != ComputerHelper.GetProcessorID() && licenseInfo.MacAddress != ComputerHelper.GetMacAddress())
                {
                    // One matching identifier is enough. A machine with a new drive and a new
                    // network adapter but the same processor still passes.
                    licenseInfo.IsValidLicenseFile = false;
                }
            }
            catch (Exception ex)
            {
                // Catches everything from the key load onwards. The partly filled info is still
                // returned.
                AssemblyLogger.LogException(ex);
                licenseInfo.IsValidLicenseFile = false;
            }

            return licenseInfo;
        }

        /// <summary>
        /// Searches the whole document at any depth by element name. It returns the first match, or
        /// null when there is none, and the callers skip the field on null.
        /// </summary>
        private static XmlNode FindNode(XmlDocument Document, string NodeName)
        {
            XmlNodeList nl = Document.GetElementsByTagName(NodeName);
            if (nl.Count > 0)
            {
                return nl[0];
            }
            else
            {
                return null;
            }
        }
    }
}
