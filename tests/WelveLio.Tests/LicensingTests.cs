/*
 * Exercises the licensing code with files, request documents and HTTP calls, none of which yields
 * a licence that passes the check. The first test writes licence files signed by a freshly made
 * RSA key into a temp folder. It checks that their fields still parse, that no file passes the
 * validity filter, and that the controller reports no licence; a malformed file then makes loading
 * throw. The second reads the trial and activation request documents, and the third sends
 * WebRequest traffic through a proxy pointing at a local LicenseServer and then at a closed port.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using PRINETOR.Utils;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Controllers;
using WelveLio.Common.Helpers;
using WelveLio.StandIns;
using Xunit;

namespace WelveLio.Tests
{
    /// <summary>
    /// Licence files, request documents and the licence server calls. No test makes a licence that passes the check.
    /// </summary>
    public class LicensingTests
    {
        /// <summary>
        /// Format string for a licence document: {0} is the licence key, {1} the product and {2}
        /// the MAC address, while the trial flag and the expiration date are fixed; the test
        /// expects that date to parse as 31 January 2020.
        /// </summary>
        private const string LicenseXml = "<License><LicenseKey>{0}</LicenseKey><Product>{1}</Product><MacAddress>{2}</MacAddress><IsTrial>true</IsTrial><ExpirationDate>1/31/2020</ExpirationDate></License>";

        /// <summary>A licence document signed with a key of its own, not the licence server's.</summary>
        private static string SignedWithAnotherKey(string xml)
        {
            var document = new XmlDocument();
            document.LoadXml(xml);
            // A new 512-bit RSA key is made on each call, so the signature is well formed but
            // belongs to a key the licence check does not hold, while the XML still loads and its
            // fields can be read.
            var signed = new SignedXml(document) { SigningKey = new RSACryptoServiceProvider(512) };
            // The empty URI references the whole document, and the enveloped-signature transform
            // leaves the Signature element out of the digest, so appending it afterwards keeps the
            // digest unchanged.
            var reference = new Reference("");
            reference.AddTransform(new XmlDsigEnvelopedSignatureTransform());
            signed.AddReference(reference);
            signed.ComputeSignature();
            // ImportNode is needed because GetXml returns an element owned by a different
            // XmlDocument.
            document.DocumentElement.AppendChild(document.ImportNode(signed.GetXml(), true));
            return document.OuterXml;
        }

        [Fact]
        public void LicenseFiles_WithoutAValidSignature_AreNotValid_AndNoLicenceIsInForce()
        {
            string directory = TestSupport.NewTempDirectory();
            var key = Guid.NewGuid();
            // The folder gets a file for this product, one for another product and a non-licence
            // text file, so the enumeration below sees each kind.
            File.WriteAllText(Path.Combine(directory, "mine.license"), SignedWithAnotherKey(string.Format(LicenseXml, key, LicenseHelper.ProductName, ComputerHelper.GetMacAddress())));
            File.WriteAllText(Path.Combine(directory, "other.license"), SignedWithAnotherKey(string.Format(LicenseXml, Guid.NewGuid(), "Other product", ComputerHelper.GetMacAddress())));
            File.WriteAllText(Path.Combine(directory, "notes.txt"), "not a licence");

            var info = LicenseHelper.GetLicenseFileInfo(new FileInfo(Path.Combine(directory, "mine.license")));
            // The signature fails yet the fields are still read back as written: key, product,
            // trial flag and date.
            Assert.False(info.IsValidLicenseFile);
            Assert.Equal(key, info.LicenseKey);
            Assert.Equal(LicenseHelper.ProductName, info.Product);
            Assert.True(info.IsTrial);
            Assert.Equal(new DateTime(2020, 1, 31), info.ExpirationDate);

            // Even with both product names accepted, the result is empty because neither file is
            // validly signed; the second folder is never created.
            Assert.Empty(LicenseHelper.GetValidLicenseFileInfos(new[] { LicenseHelper.ProductName, "Other product" }.ToList(), directory, Path.Combine(directory, "missing")));

            // The settings file does not exist yet, and licences are read from the same temp
            // folder.
            var controller = new LicensingController(UserSettings.Load(Path.Combine(directory, "user.xrmconfig")), typeof(XrmToolkitFile).Assembly.GetName().Version, directory);
            controller.LoadLicensing();
            Assert.False(controller.HasValidLicense);

            // A damaged file stops the loading: the check does not pass.
            File.WriteAllText(Path.Combine(directory, "damaged.license"), "<License><Product>");
            // Loading again after the damaged file is added throws XmlException, and
            // HasValidLicense is still false afterwards.
            Assert.Throws<XmlException>(() => controller.LoadLicensing());
            Assert.False(controller.HasValidLicense);
        }

        [Fact]
        public void RequestDocuments_CarryThisMachinesIdentifiers()
        {
            var trial = LicenseHelper.GetTrialLicenseFileRequest("dev@example.org", new Version(1, 2, 3, 4)).Root;
            Assert.Equal("TrialLicenseRequest", trial.Name.LocalName);
            Assert.Equal("dev@example.org", (string)trial.Element("EmailAddress"));
            Assert.Equal(ComputerHelper.GetMacAddress(), (string)trial.Element("MacAddress"));
            Assert.Equal(LicenseHelper.TrialProductName, (string)trial.Element("ProductName"));
            Assert.Equal("1", (string)trial.Element("Version"));
            Assert.Equal(ComputerHelper.IsServerOS.ToString().ToLower(), (string)trial.Element("IsTerminalServer"));

            var key = Guid.NewGuid();
            // The activation request for version 6.0 sends "6" and the key in its default Guid
            // string form.
            var activate = LicenseHelper.GetActivateLicenseFileRequest(key, new Version(6, 0)).Root;
            Assert.Equal(key.ToString(), (string)activate.Element("LicenseKey"));
            Assert.Equal(ComputerHelper.GetMacAddress(), (string)activate.Element("MacAddress"));
            Assert.Equal("6", (string)activate.Element("Version"));
        }

        [Fact]
        public void ServerCalls_RefusalsAndFailures()
        {
            // DefaultWebProxy is process-wide, so it is saved here and put back in finally;
            // otherwise later HTTP calls in the test run would go through a proxy that no longer
            // listens.
            IWebProxy original = WebRequest.DefaultWebProxy;
            string directory = TestSupport.NewTempDirectory();
            try
            {
                using (var server = new LicenseServer(TestSupport.FreePort()))
                {
                    // Every licence server call made while this proxy is set goes to the local
                    // server, whatever host the call names.
                    WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + server.Port);
                    var activated = LicenseHelper.ActivateLicense(Guid.NewGuid(), new Version(1, 0), directory);
                    Assert.False(activated.IsValid);
                    Assert.Equal(LicenseServer.RefusalReason, activated.ErrorReason);
                    // A refused activation writes no licence file into the target folder.
                    Assert.Empty(Directory.GetFiles(directory));

                    var license = new LicenseFileInfo { LicenseKey = Guid.NewGuid(), Product = LicenseHelper.ProductName, Version = new Version(1, 0), FilePath = Path.Combine(directory, "kept.license") };
                    // An empty file at FilePath lets the test show that a failed deactivation
                    // leaves the file in place.
                    File.WriteAllText(license.FilePath, "");
                    Assert.False(LicenseHelper.DeactivateLicense(license).WasDeactivated);
                    Assert.True(File.Exists(license.FilePath));
                    Assert.False(LicenseHelper.VerifyLicense(license).IsValid);
                }

                // A newly chosen free port has no listener, so the verify call cannot connect, and
                // the test expects SystemError to read "Timed Out".
                WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + TestSupport.FreePort());
                var failed = LicenseHelper.VerifyLicense(new LicenseFileInfo { LicenseKey = Guid.NewGuid(), Version = new Version(1, 0) });
                Assert.Equal("Timed Out", failed.SystemError);
            }
            finally
            {
                WebRequest.DefaultWebProxy = original;
            }
        }
    }
}
