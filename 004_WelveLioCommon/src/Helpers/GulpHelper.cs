/*
 * Runs gulp under Node.js as a hidden child process and returns whatever it writes to standard
 * output. GetGulpTaskNamesAsync asks for "--tasks-simple" through ExecuteGulpCommandLineAsync,
 * which runs the blocking ExecuteGulpCommandLine on a thread-pool task. The blocking method finds
 * gulp.js, requires a gulpfile.js in the project directory and resolves node.exe. Any node.exe
 * path found by lookup is saved back into the user settings. It then builds the argument string
 * and waits on the process, throwing on a nonzero exit code or a timeout.
 */
namespace WelveLio.Common.Helpers
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;
    using System.Threading.Tasks;

    using BitFactory.Logging;

    using WelveLio.Common.ApplicationObjects;
    using WelveLio.Common.Controllers;

    public class GulpHelper
    {
        #region Fields

        /// <summary>
        /// Tried only when the saved Node.js location in the user settings is empty.
        /// </summary>
        public const string DefaultNodeJsInstallationLocation = @"C:\Program Files\nodejs\node.exe";

        #endregion Fields

        #region Methods

        /// <summary>
        /// Returns one entry per non-empty line of gulp's task listing, in sorted order.
        /// </summary>
        public static async Task<List<string>> GetGulpTaskNamesAsync(UserSettings userSettings, FileController fileController, CrmOrganization organization, Project project)
        {
            var results = await GulpHelper.ExecuteGulpCommandLineAsync(userSettings, fileController, organization, project, "--tasks-simple");
            var lines = results.Split(new string[] { "\n", }, StringSplitOptions.RemoveEmptyEntries);
            // Lines are sorted before they are trimmed, so leading whitespace on a line can change
            // where it lands in the list.
            var sortedLines = lines.OrderBy(t => t).ToList();
            var gulpTaskNames = new List<string>();
            foreach (var l in sortedLines)
            {
                gulpTaskNames.Add(l?.TrimAllWhitespace());
            }

            return gulpTaskNames;
        }

        public static async Task<string> ExecuteGulpCommandLineAsync(UserSettings userSettings, FileController fileController, CrmOrganization organization, Project project, string gulpCommand, string scriptFileName = null, string configuration = null)
        {
            // Null stays null here, and the trimmed command is also what appears in the error
            // message if the run fails.
            gulpCommand = gulpCommand?.TrimAllWhitespace();
            // Exceptions thrown by the synchronous method surface when the returned task is
            // awaited.
            return await Task.Run(() => ExecuteGulpCommandLine(userSettings, fileController, organization, project, gulpCommand, scriptFileName, configuration));
        }

        public static string ExecuteGulpCommandLine(UserSettings userSettings, FileController fileController, CrmOrganization organization, Project project, string gulpCommand, string scriptFileName = null, string configuration = null)
        {
            AssemblyLogger.LogInfo("Executing gulp command: " + gulpCommand);

            // Search for the local default gulp location (node_modules directory) and if not, default to global location
            string projectDirectoryPath = fileController.GetProjectDirectoryPath(project);
            // A gulp installed in the project's own node_modules takes precedence over the shared
            // one.
            string gulpExe = Path.Combine(projectDirectoryPath, "node_modules", "gulp", "bin", "gulp.js");
            if (!File.Exists(gulpExe))
            {
                // Falls back to a node_modules folder beside the organization's XrmToolkit file;
                // the method throws if gulp.js is found in neither place.
                gulpExe = Path.Combine(Path.GetDirectoryName(organization.XrmToolkitFile.FileName), "node_modules", "gulp", "bin", "gulp.js");
                if (!File.Exists(gulpExe))
                {
                    throw new Exception("The file is set to execute a gulp task prior to publishing but Gulp has not been installed for the project.");
                }
            }

            // Validate that the gulpfile.js file resides in the project directory
            var gulpFilePath = projectDirectoryPath + "gulpfile.js";
            // The path is built by plain concatenation, so this relies on GetProjectDirectoryPath
            // returning a path that ends with a separator.
            if (!File.Exists(gulpFilePath))
            {
                throw new Exception("Please create a 'gulpfile.js' file for the project or remove the gulp task from the publish settings.");
            }

            var nodeJsLocation = userSettings.NodeJsLocation;
            // Lookup order is the saved setting, then the default install path, then the
            // registry's InstallPath. A hit from either fallback is saved, so later runs skip the
            // search.
            if (String.IsNullOrEmpty(nodeJsLocation) && File.Exists(DefaultNodeJsInstallationLocation))
            {
                nodeJsLocation = DefaultNodeJsInstallationLocation;
                userSettings.NodeJsLocation = DefaultNodeJsInstallationLocation;
                userSettings.Save();
            }
            else if (String.IsNullOrEmpty(nodeJsLocation))
            {
                // Any registry failure is ignored; the empty-location check below then reports
                // that Node.js is not set up.
                try
                {
                    string nodeJsInstallDir = Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Node.js\", "InstallPath", null) as string;
                    if (!String.IsNullOrEmpty(nodeJsInstallDir) && File.Exists(Path.Combine(nodeJsInstallDir, "node.exe")))
                    {
                        nodeJsLocation = Path.Combine(nodeJsInstallDir, "node.exe");
                        userSettings.NodeJsLocation = nodeJsLocation;
                        userSettings.Save();
                    }
                }
                catch
                {
                }
            }

            if (string.IsNullOrWhiteSpace(nodeJsLocation))
            {
                throw new Exception("The file is set to execute a gulp task prior to publishing but NodeJS has not been installed or is not configured properly in the XrmToolkit settings.");
            }

            // A saved path is not searched for again if its file has since gone away; the method
            // fails here until the setting is changed.
            if (!File.Exists(nodeJsLocation))
            {
                throw new Exception("The file path for NodeJS specified in the XrmToolkit settings does not exist. Please update to a valid location.");
            }

            // Node runs gulp.js with an explicit --gulpfile, then the gulp command; the quoted
            // paths allow spaces.
            string stringParameters = "\"" + gulpExe + "\" --LLLL" + " --gulpfile \"" + gulpFilePath + "\" " + gulpCommand;
            if (!String.IsNullOrEmpty(scriptFileName))
            {
                // Example: "src\app.ts" is passed as --sourcefile "src/app.ts" and --jsoutputfile
                // "src/app.js". A ".js" file is its own output file. Other extensions get only
                // --sourcefile. The extension test lowercases, so ".TS" also matches.
                scriptFileName = scriptFileName.Replace('\\', '/');
                stringParameters = stringParameters + " --sourcefile \"" + scriptFileName + "\"";
                if (Path.GetExtension(scriptFileName.ToLowerInvariant()) == ".ts")
                {
                    scriptFileName = scriptFileName.Substring(0, scriptFileName.Length - 3) + ".js";
                    stringParameters = stringParameters + " --jsoutputfile \"" + scriptFileName + "\"";
                }
                else if (Path.GetExtension(scriptFileName.ToLowerInvariant()) == ".js")
                {
                    stringParameters = stringParameters + " --jsoutputfile \"" + scriptFileName + "\"";
                }
            }

            // Set the gulpfileconfiguration argument
            if (!string.IsNullOrWhiteSpace(configuration))
            {
                // Added only when a configuration with visible text is given.
                stringParameters = stringParameters + " --buildConfiguration \"" + configuration + "\"";
            }

            AssemblyLogger.LogInfo("nodejs command line parameters: " + stringParameters);
            ProcessStartInfo processStartInfo = new ProcessStartInfo();
            processStartInfo.FileName = nodeJsLocation;
            processStartInfo.Arguments = stringParameters;
            // For the next two properties, we want to capture the standard outputs to show to the user
            processStartInfo.CreateNoWindow = true;
            processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
            // Shell execution must be off for the output redirection on the next lines to work.
            processStartInfo.UseShellExecute = false;
            processStartInfo.RedirectStandardOutput = true;
            processStartInfo.RedirectStandardError = true;
            Process proc = new Process { StartInfo = processStartInfo };
            StringBuilder output = new StringBuilder();
            StringBuilder error = new StringBuilder();

            using (AutoResetEvent outputWaitHandle = new AutoResetEvent(false))
            using (AutoResetEvent errorWaitHandle = new AutoResetEvent(false))
            using (proc)
            {
                // The handlers run on other threads. A null line marks the end of that stream and
                // sets its wait handle, so the main thread knows all output has been collected.
                proc.OutputDataReceived += (sender, e) =>
                {
                    if (e.Data == null)
                    {
                        outputWaitHandle.Set();
                        return;
                    }
                    output.AppendLine(e.Data);
                    Debug.WriteLine(e.Data);
                };
                proc.ErrorDataReceived += (sender, e) =>
                {
                    if (e.Data == null)
                    {
                        errorWaitHandle.Set();
                        return;
                    }
                    error.AppendLine(e.Data);
                    Debug.WriteLine(e.Data);
                };

                proc.Start();
                // Asynchronous reading can only begin after Start; both streams are drained in
                // parallel so neither pipe fills and stalls the process.
                proc.BeginOutputReadLine();
                proc.BeginErrorReadLine();

                // The value is in milliseconds. It applies separately to each of the three waits
                // below, so the total wait can exceed it.
                int timeout = userSettings.GulpTaskTimoutLimit;

                // Short-circuit order means the stream handles are waited on only after the
                // process has exited.
                if (proc.WaitForExit(timeout) &&
                    outputWaitHandle.WaitOne(timeout) &&
                    errorWaitHandle.WaitOne(timeout))
                {
                    // Process completed. Check process.ExitCode here.
                    if (proc.ExitCode != 0)
                    {
                        if (!proc.HasExited)
                        {
                            proc.Close();
                        }

                        // The message carries the captured standard output, with standard error
                        // appended only when something was written to it.
                        string message = "There was an error running the Gulp command '" + gulpCommand + "': " + Environment.NewLine + output.ToString();
                        if (!string.IsNullOrEmpty(error.ToString()))
                        {
                            message += Environment.NewLine + "Standard Error: " + error.ToString();
                        }

                        AssemblyLogger.LogError(message);
                        throw new Exception(message);
                    }
                    else
                    {
                        if (!proc.HasExited)
                        {
                            proc.Close();
                        }

                        return output.ToString();
                    }
                }
                else
                {
                    // Timed out: stop reading the output and end the node process.
                    proc.CancelOutputRead();
                    // Reading stops before Kill, so no handler appends to the builders while the
                    // process is torn down.
                    proc.CancelErrorRead();
                    if (!proc.HasExited)
                    {
                        proc.Kill();
                    }

                    // Integer division truncates: a timeout of 120000 reports "120 seconds", and
                    // 1500 reports "1".
                    throw new Exception("The gulp task timed out after " + String.Format("{0:N0}", (timeout / 1000)) + " seconds.");
                }
            }
        }

        #endregion Methods
    }
}
