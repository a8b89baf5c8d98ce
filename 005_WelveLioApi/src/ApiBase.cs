/*
 * Shared setup for the API entry points: the constructor loads local user settings, opens the
 * solution's paired XrmToolkit file through a FileController, then loads licensing and throws
 * unless a valid licence is found. Subclasses reach the opened FileController through the
 * protected field and report steps through ReportProgress, and Dispose releases only that
 * controller. Because every check throws from the constructor, a caller that obtains an instance
 * already has a loaded configuration file and a confirmed licence.
 */
using System;
using System.IO;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Controllers;
using WelveLio.Common.Helpers;
using WelveLio.Common.XrmToolkit.Licensing.Legacy;

namespace WelveLio.Api
{
    /// <summary>
    /// This base class contains all of the base functionality for initializing services and moving code between the static method and the new dependency injection methods
    /// This is just a low-overhead class that will take code from existing APIs and encapsulate it.
    /// Over time the DI implementations will replace each of these top-level static API methods
    /// </summary>
    public class ApiBase : IDisposable
    {
        // Local variables
        private UserSettings _userSettings;
        private CacheController _cacheController;
        private LicensingController _licensingController;
        private IProgress<string> _progress;

        // Actual services
        protected FileController _fileController;

        // Constructor
        protected ApiBase(string vsSolutionFileName, IProgress<string> progress = null)
        {
            _progress = progress;

            // Get local user settings which hold the path to the XrmToolkit file on the local machine (in AppData\Roaming)
            _userSettings = UserSettings.Load(FileHelper.ConfigurationFilePath);

            // Open the Visual Studio Solution that we are going to work with
            _fileController = GetFileController(this, vsSolutionFileName);

            // Do the licensing
            _licensingController = new LicensingController(_userSettings, XrmToolkitVersion, null);
           
            // Load the licensing information 
            ReportProgress("Loading the XrmToolkit license information");
            // Must run before HasValidLicense is read, since that property only reflects what the
            // controller has loaded; a missing or invalid licence makes the constructor throw, so
            // no instance is returned.
            _licensingController.LoadLicensing();
            if (!HasValidLicense)
            {
                throw new Exception("Could not find a valid XrmToolkit license.");
            }
            ReportProgress("Valid license found... continuing the operation...");
        }

        // Helper functions
        protected void ReportProgress(string value)
        {
            _progress?.Report(value);
        }

        // IDisposable
        public void Dispose()
        {
            // Only the file controller opened in the constructor is released here; the other
            // fields are not disposed.
            _fileController?.Dispose();
        }

        // Accessors
        protected bool HasValidLicense => _licensingController.HasValidLicense;
        /// <summary>
        /// Version of the assembly that defines XrmToolkitFile, not of the running executable; this
        /// is the version handed to the licensing controller.
        /// </summary>
        private static Version XrmToolkitVersion => typeof(XrmToolkitFile).Assembly.GetName().Version;
        protected UserSettings UserSettings => _userSettings;

        // Private functions
        /// <summary>
        /// This function will open a Visual Studio Solution and look for the paired XrmToolkit file
        /// This is moved as a dependency into the ApiBase class so that is can be shared by the different APIs
        /// </summary>
        /// <param name="apiBase">The current api object, can be used for reporting progress</param>
        /// <param name="vsSolutionFileName">The path and file name to the Visual Studio Solution</param>
        /// <returns></returns>
        private static FileController GetFileController(ApiBase apiBase, string vsSolutionFileName)
        {
            apiBase.ReportProgress("Verifying the Visual Studio solution file exists");
            if (!File.Exists(vsSolutionFileName))
            {
                throw new FileNotFoundException($"The solution file '{vsSolutionFileName}' does not exist.");
            }

            apiBase.ReportProgress("Verifying the XrmToolkit file exists");
            // The XrmToolkit file path is derived from the solution path by FileHelper rather than
            // passed in, so the configuration file must sit where that helper expects it.
            var xrmToolkitFile = FileHelper.GetSuggestedXrmToolkitFileName(vsSolutionFileName);
            if (!File.Exists(xrmToolkitFile))
            {
                throw new FileNotFoundException($"The XrmToolkit file '{xrmToolkitFile}' does not exist.");
            }

            apiBase.ReportProgress($"Loading the XrmToolkit file: '{xrmToolkitFile}'");
            var fileController = new FileController(null);
            // A false return means the file exists but could not be loaded; it is turned into an
            // exception so construction stops.
            if (!fileController.LoadXrmToolkitFile(xrmToolkitFile))
            {
                fileController.Dispose();
                throw new Exception("Error loading the XrmToolkit file");
            }

            // The constructor stores this controller and Dispose releases it, so ownership passes
            // to the ApiBase instance.
            return fileController;
        }
    }
}
