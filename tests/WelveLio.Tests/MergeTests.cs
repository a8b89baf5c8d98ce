/*
 * Runs the merge path against a sample solution copied to a temp folder. Open loads the sample's
 * settings file through FileController, picks the organization with the sample URL and its
 * "Plugins" project, and gets the matching project file object. One test merges the plugin and
 * library DLLs into one strong-named DLL while a text logger is the global logger. Another checks
 * output paths from configuration, platform and SDK-style project files. The third checks the
 * command arguments built from plugin settings, and the errors for a missing reference or a PFX
 * key.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using BitFactory.Logging;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Controllers;
using WelveLio.Common.Helpers;
using Xunit;

namespace WelveLio.Tests
{
    /// <summary>
    /// MergeProject behind the licence check: the classes Project.Merge uses, in its order.
    /// </summary>
    public class MergeTests
    {
        /// <summary>
        /// The FileController is returned too because the caller must dispose it; each test does so
        /// once it is done loading.
        /// </summary>
        private static (FileController Files, CrmOrganization Organization, Common.ApplicationObjects.Project Project, IVsProject VsProject) Open(SampleSolution sample)
        {
            var files = new FileController(null);
            // The settings file name is derived from the solution path; asserting the load here
            // fails the test early instead of later on a null.
            Assert.True(files.LoadXrmToolkitFile(FileHelper.GetSuggestedXrmToolkitFileName(sample.SolutionPath)));
            var organization = files.XrmToolkitFile.Organizations.First(o => o.OrganizationURL == SampleSolution.OrganizationUrl);
            var project = organization.FindProject("Plugins");
            return (files, organization, project, files.GetVsProject(project));
        }

        [Fact]
        public void Merge_WritesTheSignedMergedAssembly_AndLogsThroughTheGlobalLogger()
        {
            var sample = new SampleSolution();
            var (files, organization, project, vsProject) = Open(sample);
            var settings = project.GetProjectSettings<PluginSettings>();
            // With logging on and debug info off, the test expects a .log file beside the merged
            // DLL and no .pdb.
            settings.Log = true;
            settings.ProduceDebugInfo = false;
            var log = new StringWriter();
            var logger = new TextWriterLogger(log);
            // The Info threshold lets Info messages into the log and filters Debug ones out, which
            // the last two assertions check.
            logger.Filter.SeverityThreshold = LogSeverity.Info;
            // The global logger is static state, so it is reset to null in finally to keep other
            // tests from writing into this StringWriter.
            AssemblyLogger.GlobalInstance = logger;
            BuildResult result;
            try
            {
                var userSettings = UserSettings.Load(Path.Combine(sample.Directory, "user.xrmconfig"));
                result = ILMergeHelper.MergeAssemblies(userSettings, organization, project, vsProject, "Debug", ePlatform.AnyCPU);
            }
            finally
            {
                AssemblyLogger.GlobalInstance = null;
                files.Dispose();
            }

            Assert.True(result.Successfull, result.Error);
            // The merged DLL goes to bin\Debug\ILMerge, with ".Merged" put before the extension.
            Assert.Equal(Path.Combine(sample.ProjectDirectory, "bin", "Debug", "ILMerge", "Sample.Plugins.Merged.dll"), result.OutputFilePath);
            // Loading from bytes keeps the file unlocked; both the plugin type and the library
            // type must be present in the merged assembly.
            var types = Assembly.Load(File.ReadAllBytes(result.OutputFilePath)).GetTypes().Select(t => t.FullName).ToList();
            Assert.Contains("Sample.Plugins.Plugin", types);
            Assert.Contains("Sample.Library.Helper", types);
            // The merged DLL carries the public key of the sample's key.snk, so it was signed with
            // the project's key.
            Assert.Equal(sample.PublicKey, AssemblyName.GetAssemblyName(result.OutputFilePath).GetPublicKey());
            Assert.True(File.Exists(Path.ChangeExtension(result.OutputFilePath, ".log")));
            Assert.False(File.Exists(Path.ChangeExtension(result.OutputFilePath, ".pdb")));

            Assert.Contains("[Info] Using ILMerge to merge assemblies.", log.ToString());
            Assert.DoesNotContain("[Debug]", log.ToString());
        }

        [Fact]
        public void OutputPath_FollowsConfigurationPlatformAndILMergeSetting()
        {
            // No DLLs are compiled here; only paths and project properties are read.
            var sample = new SampleSolution(build: false);
            var (files, _, project, vsProject) = Open(sample);
            files.Dispose();

            Assert.Equal(Path.Combine(sample.ProjectDirectory, "bin", "Debug", "Sample.Plugins.dll"), vsProject.GetOutputFileName("Debug", ePlatform.AnyCPU));
            // For x64 the platform folder comes before the configuration, giving bin\x64\Release,
            // while AnyCPU gives bin\Debug.
            Assert.Equal(Path.Combine(sample.ProjectDirectory, "bin", "x64", "Release", "Sample.Plugins.dll"), vsProject.GetOutputFileName("Release", ePlatform.x64));
            Assert.Equal(new Version(4, 6, 2), vsProject.TargetFrameworkVersion);
            Assert.Equal(eProjectType.ClassLibrary, vsProject.ProjectType);
            Assert.Equal(sample.KeyPath, Path.Combine(Path.GetDirectoryName(vsProject.FilePath), vsProject.KeyFile));
            Assert.Equal(sample.LibraryPath, vsProject.References.Single(r => r.Name == "Library").LocalPath);

            string sdkProject = Path.Combine(sample.Directory, "Lib", "Lib.csproj");
            Directory.CreateDirectory(Path.GetDirectoryName(sdkProject));
            File.WriteAllText(sdkProject, "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><TargetFramework>net48</TargetFramework></PropertyGroup></Project>");
            // An SDK-style project with x64 gets platform, configuration and target framework
            // folders: bin\x64\Debug\net48\Lib.dll.
            Assert.Equal(Path.Combine(sample.Directory, "Lib", "bin", "x64", "Debug", "net48", "Lib.dll"), new VsProject(sdkProject, null).GetOutputFileName("Debug", ePlatform.x64));
            File.WriteAllText(sdkProject, "<Project Sdk=\"Microsoft.NET.Sdk\"><PropertyGroup><TargetFramework>net48</TargetFramework><AppendTargetFrameworkToOutputPath>false</AppendTargetFrameworkToOutputPath></PropertyGroup></Project>");
            // With AppendTargetFrameworkToOutputPath false and AnyCPU, both the framework and
            // platform folders drop out, giving bin\Debug\Lib.dll.
            Assert.Equal(Path.Combine(sample.Directory, "Lib", "bin", "Debug", "Lib.dll"), new VsProject(sdkProject, null).GetOutputFileName("Debug", ePlatform.AnyCPU));
        }

        [Fact]
        public void CommandArgs_ReferenceDirectoriesDuplicateTypesAndKeys()
        {
            var sample = new SampleSolution();
            var (files, _, project, vsProject) = Open(sample);
            files.Dispose();
            var settings = project.GetProjectSettings<PluginSettings>();
            Directory.CreateDirectory(Path.Combine(sample.Directory, "refs"));
            // The relative folder is resolved against the project folder without normalising, so
            // the assertion strips the "/Plugins/../" segment before comparing.
            settings.ReferenceDirectories.Add(new ILMergeReferenceDirectory { FilePath = @"..\refs" });
            // With AllowDuplicateTypes on and no types listed, the arguments hold a bare /allowDup
            // switch.
            settings.AllowDuplicateTypes = true;

            string args = ILMergeHelper.GetILMergeCommandArgs(project, vsProject, "Debug", ePlatform.AnyCPU).ILMergeCommandLineArgs;
            Assert.Contains("/lib:\"" + Path.Combine(sample.Directory, "refs") + "\"", args.Replace("/Plugins/../", "/"));
            Assert.Contains("/keyfile:\"" + sample.KeyPath + "\"", args);
            Assert.Contains("/allowDup ", args);
            Assert.Contains("/closed ", args);
            // The input files end the arguments, plugin DLL first and then the library, each
            // quoted and followed by a space.
            Assert.EndsWith("\"" + sample.PluginPath + "\" \"" + sample.LibraryPath + "\" ", args);

            settings.DuplicateTypes.Add(new ILMergeDuplicateType { TypeName = "Sample.Library.Helper" });
            args = ILMergeHelper.GetILMergeCommandArgs(project, vsProject, "Debug", ePlatform.AnyCPU).ILMergeCommandLineArgs;
            // Once a type is listed, the switch names it, and the bare form is no longer emitted.
            Assert.Contains("/allowDup:Sample.Library.Helper ", args);
            Assert.DoesNotContain("/allowDup ", args);

            // Without the built library, argument building throws with a build hint, while
            // MergeAssemblies with null settings reports failure instead of throwing.
            File.Delete(sample.LibraryPath);
            var missing = Assert.Throws<Exception>(() => ILMergeHelper.GetILMergeCommandArgs(project, vsProject, "Debug", ePlatform.AnyCPU));
            Assert.Contains("Try building the project first", missing.Message);
            Assert.False(ILMergeHelper.MergeAssemblies(null, null, project, vsProject, "Debug", ePlatform.AnyCPU).Successfull);

            // Pointing the key file at a .pfx and reloading the solution makes argument building
            // throw with a message that mentions PFX.
            string projectFile = File.ReadAllText(vsProject.FilePath).Replace(@"Properties\key.snk", @"Properties\key.pfx");
            File.WriteAllText(vsProject.FilePath, projectFile);
            var pfx = new VsSolution(sample.SolutionPath).Projects.Single();
            Assert.Contains("PFX", Assert.Throws<Exception>(() => ILMergeHelper.GetILMergeCommandArgs(project, pfx, "Debug", ePlatform.AnyCPU)).Message);
        }
    }
}
