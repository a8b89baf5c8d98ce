/*
 * Merges a plugin project's compiled assembly with chosen referenced assemblies by running
 * ILMerge.exe from the application's own assembly directory. MergeAssemblies gets the command line
 * and output path from GetILMergeCommandArgs, runs the tool and reports the outcome as a
 * BuildResult instead of throwing. Any exception, including those from building the arguments,
 * becomes a failed result. GetILMergeCommandArgs reads the project's PluginSettings to assemble
 * search directories, signing, duplicate handling, target platform, logging and output switches.
 * It then lists the project's own output first, followed by each reference marked for merging.
 * ILMergeBuildArgs carries the argument string and merged file path between the two.
 */
namespace WelveLio.Common.Helpers
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Text;
    using System.Threading;

    using BitFactory.Logging;

    using Microsoft.Win32;

    using PRINETOR.Utils.Extensions;
    using WelveLio.Common.ApplicationObjects;
    using WelveLio.Common.Controllers;

    public class ILMergeHelper
    {
        #region Methods

        /// <summary>
        /// Succeeds only on exit code 0, returning the merged file path; otherwise the result holds
        /// ILMerge's output as its error text.
        /// </summary>
        public static BuildResult MergeAssemblies(UserSettings userSettings, CrmOrganization crmOrganization, Project crmProject, IVsProject vsProject, string configuration, ePlatform platform)
        {
            try
            {
                AssemblyLogger.LogDebug("ILMergeHelper.MergeAssemblies called.");
                AssemblyLogger.LogInfo("Using ILMerge to merge assemblies.");

                // Plain concatenation relies on AssemblyDirectory ending with a separator.
                string ilMergeExe = FileHelper.AssemblyDirectory + "ILMerge.exe";
                AssemblyLogger.LogInfo("ILMerge location: " + ilMergeExe);

                // This call can throw, for example on a PFX key or a missing reference file; the
                // catch below turns that into a failed result.
                ILMergeBuildArgs args = GetILMergeCommandArgs(crmProject, vsProject, configuration, platform);
                AssemblyLogger.LogInfo("ILMerge output path: " + args.OutputFilePath);
                AssemblyLogger.LogInfo("ILMerge arguments: " + args.ILMergeCommandLineArgs);
                ProcessStartInfo processStartInfo = new ProcessStartInfo();
                processStartInfo.FileName = ilMergeExe;
                processStartInfo.Arguments = args.ILMergeCommandLineArgs;
                // For the next two properties, we want to capture the standard output to show to the user
                processStartInfo.CreateNoWindow = true;
                processStartInfo.WindowStyle = ProcessWindowStyle.Hidden;
                processStartInfo.UseShellExecute = false;
                // Only standard output is captured; anything ILMerge writes to standard error is
                // not included in the result.
                processStartInfo.RedirectStandardOutput = true;

                Process proc = Process.Start(processStartInfo);
                // Reading to the end before WaitForExit keeps the tool from blocking on a full
                // output pipe. The variable holds all of standard output, not just errors.
                string errorOutput = proc.StandardOutput.ReadToEnd();

                proc.WaitForExit();

                Thread.Sleep(500);
                if (proc.ExitCode != 0)
                {
                    if (!proc.HasExited)
                    {
                        proc.Close();
                    }

                    errorOutput = "There was an error merging the assemblies: " + Environment.NewLine + errorOutput;
                    AssemblyLogger.LogError(errorOutput);
                    return new BuildResult(eBuildType.ILMerge, false, null, errorOutput);
                }
                else
                {
                    if (!proc.HasExited)
                    {
                        proc.Close();
                    }

                    return new BuildResult(eBuildType.ILMerge, true, args.OutputFilePath, null);
                }
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Fatal, "Error merging the assemblies");
                // On an exception the output path is an empty string, whereas an ILMerge failure
                // above reports null.
                return new BuildResult(eBuildType.ILMerge, false, string.Empty, ex.Message);
            }
        }

        public static ILMergeBuildArgs GetILMergeCommandArgs(Project crmProject, IVsProject vsProject, string configuration, ePlatform platform)
        {
            StringBuilder args = new StringBuilder();
            string outputFilePath = vsProject.GetOutputFileName(configuration, platform);
            string outputDirectory = Path.GetDirectoryName(outputFilePath);
            // The folder of the project's compiled assembly is always the first search directory,
            // with trailing backslashes removed.
            args.Append(@"/lib:" + outputDirectory.TrimEnd('\\').SurroundWithQuotes() + " ");

            // The CRM reference directory may be overridden in the project settings
            if (crmProject.GetProjectSettings<PluginSettings>().OverrideCRMReferenceDirectory
                &&
                !String.IsNullOrEmpty(crmProject.GetProjectSettings<PluginSettings>().CrmReferenceDirectory))
            {
                // Get the crm caponicalized path in case a relative path has been set in the XrmToolkit file
                var crmCapPath = crmProject.GetProjectSettings<PluginSettings>().CrmReferenceDirectory;
                // Example: "..\Refs" has no ':' and no "\\" prefix, so it is resolved against the
                // project file. "C:\Refs" and "\\server\share" are used as written.
                if (!crmCapPath.Contains(":") && !crmCapPath.StartsWith(@"\\")) // without a drive or a "\\" prefix, it's relative
                {
                    crmCapPath = FileHelper.GetPathFromRelativePath(vsProject.FilePath, crmCapPath);
                }

                crmCapPath = crmCapPath.TrimEnd(new char[] { '\\', });
                // A missing override directory is skipped silently, unlike the extra reference
                // directories below, which log an error.
                if (Directory.Exists(@crmCapPath))
                {
                    args.Append(@"/lib:" + crmCapPath.SurroundWithQuotes() + " ");
                }
            }

            if (crmProject.GetProjectSettings<PluginSettings>().ReferenceDirectories != null
                && crmProject.GetProjectSettings<PluginSettings>().ReferenceDirectories.Count > 0)
            {
                foreach (ILMergeReferenceDirectory referenceDir in crmProject.GetProjectSettings<PluginSettings>().ReferenceDirectories)
                {
                    // Get the crm caponicalized path in case a relative path has been set in the XrmToolkit file
                    var capPath = referenceDir.FilePath;
                    // Same relative-path rule as the CRM directory; each directory that exists
                    // adds its own /lib switch.
                    if (!capPath.Contains(":") && !capPath.StartsWith(@"\\")) // without a drive or a "\\" prefix, it's relative
                    {
                        capPath = FileHelper.GetPathFromRelativePath(vsProject.FilePath, capPath);
                    }

                    // Sanity checks on the directory path
                    if (Directory.Exists(@capPath))
                    {
                        // remove a trailing backslash
                        if (capPath.EndsWith(@"\"))
                        {
                            // TrimEnd removes every trailing backslash, not just one.
                            capPath = capPath.TrimEnd('\\');
                        }

                        args.Append(@"/lib:" + capPath.SurroundWithQuotes() + " ");
                    }
                    else
                    {
                        // write to the log
                        AssemblyLogger.LogError("The ILMerge referenced directory does not exist: " + referenceDir.FilePath);
                    }
                }
            }

            args.Append(@"/target:library ");

            // Base path for signing
            //      $(ProjectDir)$(KeyFile)
            string snkFile = Path.Combine(Path.GetDirectoryName(vsProject.FilePath), vsProject.KeyFile);

            // Must be an snk file because ILMerge doesn't support passing a password on a .pfx file
            if (Path.GetExtension(snkFile).ToLowerInvariant().EndsWith("pfx"))
            {
                throw new Exception("ILMerge does not support using password protected PFX keys for signing. Please use a non-password protected SNK key for signing your assembly.");
            }

            args.Append(@"/keyfile:" + snkFile.SurroundWithQuotes() + " ");

            if (crmProject.GetProjectSettings<PluginSettings>().CopyAttributes)
            {
                args.Append(@"/copyattrs ");
            }

            if (crmProject.GetProjectSettings<PluginSettings>().AllowDuplicateResources)
            {
                args.Append(@"/allowDuplicateResources ");
            }

            // With AllowDuplicateTypes off nothing is added. On with no listed types, a bare
            // /allowDup permits all duplicates. On with a list, one /allowDup:TypeName is added
            // per entry.
            if (crmProject.GetProjectSettings<PluginSettings>().AllowDuplicateTypes
                &&
                (crmProject.GetProjectSettings<PluginSettings>().DuplicateTypes == null
                || crmProject.GetProjectSettings<PluginSettings>().DuplicateTypes.Count == 0))
            {
                args.Append(@"/allowDup ");
            }
            else if (crmProject.GetProjectSettings<PluginSettings>().AllowDuplicateTypes && crmProject.GetProjectSettings<PluginSettings>().DuplicateTypes.Count > 0)
            {
                foreach (ILMergeDuplicateType duplicateType in crmProject.GetProjectSettings<PluginSettings>().DuplicateTypes)
                {
                    args.Append(@"/allowDup:" + duplicateType.TypeName + " ");
                }
            }

            string outputFileName = crmProject.GetProjectSettings<PluginSettings>().ILMergeOutputAssemblyFileName;

            // The configured merged file name is resolved against the build output directory, so a
            // bare name lands beside the compiled assembly.
            outputFileName = FileHelper.GetPathFromRelativePath(outputDirectory, outputFileName);

            string outputDir = Path.GetDirectoryName(outputFileName);
            // Directory must exist, otherwise ilmerge fails
            if (!Directory.Exists(outputDir))
            {
                // CreateDirectory also creates any missing parent folders.
                Directory.CreateDirectory(outputDir);
            }

            // The location comes from the project's target framework unless the settings override
            // it; the /targetplatform version is always v4.
            string targetFrameworkLocation = VisualStudioHelper.GetTargetFrameworkLocation(vsProject.TargetFrameworkVersion);

            if (crmProject.GetProjectSettings<PluginSettings>().OverrideTargetFrameworkLocation)
            {
                targetFrameworkLocation = crmProject.GetProjectSettings<PluginSettings>().TargetFrameworkLocation;
            }

            args.Append(@"/targetplatform:v4," + targetFrameworkLocation.SurroundWithQuotes() + " ");

            if (crmProject.GetProjectSettings<PluginSettings>().Closed)
            {
                args.Append(@"/closed ");
            }

            if (!crmProject.GetProjectSettings<PluginSettings>().ProduceDebugInfo)
            {
                args.Append(@"/ndebug ");
            }

            if (crmProject.GetProjectSettings<PluginSettings>().Log)
            {
                // Ex:  \path\to\file\MyPluginName
                string logFilePath = Path.Combine(outputDir, Path.GetFileNameWithoutExtension(outputFileName));
                // Logging outputs to a file with the extension ".log"
                logFilePath += ".log";
                args.Append(@"/log:" + logFilePath.SurroundWithQuotes() + " ");

                // Try and remove the existing log so a fresh one is written
                if (File.Exists(logFilePath))
                {
                    try
                    {
                        // If the delete fails the error is ignored and the merge still goes ahead
                        // with the old log file in place.
                        File.Delete(logFilePath);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            args.Append(@"/out:" + outputFileName.SurroundWithQuotes() + " ");
            // The project's own output is listed first, ahead of every merged reference, so
            // ILMerge treats it as the primary assembly.
            args.Append(outputFilePath.SurroundWithQuotes() + " ");

            foreach (AssemblyReference reference in crmProject.GetProjectSettings<PluginSettings>().AssemblyReferences)
            {
                if (reference.IncludeInILMerge)
                {
                    // References are matched by name to the first project reference with that
                    // name; settings entries with no match are skipped silently.
                    IVsReference objRef = vsProject.References.FirstOrDefault(r => r.Name == reference.Name);
                    if (objRef != null)
                    {
                        string localPath = String.Empty;
                        if(objRef is VsProjectReference)
                        {
                            // A project-to-project reference uses the referenced project's output
                            // for the same configuration and platform.
                            localPath = ((VsProjectReference) objRef).Project.GetOutputFileName(configuration, platform);
                        }
                        else
                        {
                            localPath = objRef.LocalPath;
                        }

                        if (!File.Exists(localPath))
                        {
                            // Merging stops at the first reference whose file is missing, so the
                            // referenced outputs must already be built.
                            throw new Exception("The file being merged does not exist: '" + localPath + "'. Try building the project first before merging.");
                        }
                        args.Append(localPath.SurroundWithQuotes() + " ");
                    }
                }
            }

            // OutputFilePath is the merged file, not the project's own build output listed in the
            // arguments.
            ILMergeBuildArgs ilmergeBuildArgs = new ILMergeBuildArgs()
            {
                ILMergeCommandLineArgs = args.ToString(),
                OutputFilePath = outputFileName,
            };

            return ilmergeBuildArgs;
        }

        #endregion Methods
    }

    /// <summary>
    /// Carries the finished ILMerge argument string and the merged assembly's path from
    /// GetILMergeCommandArgs to MergeAssemblies.
    /// </summary>
    public class ILMergeBuildArgs
    {
        #region Properties

        public string ILMergeCommandLineArgs { get; set; }

        public string OutputFilePath { get; set; }

        #endregion Properties
    }
}
