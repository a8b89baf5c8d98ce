/*
 * Checks that each settings file survives a save to disk and a load back: the solution file with
 * its organization, project, plugin settings and files, the per-user settings, the per-user
 * solution settings with a stored password, and the assembly file. Each test works in a fresh
 * temporary directory from TestSupport, builds objects in memory, calls Save and then Load on the
 * same path, and compares fields. Two tests look at the JSON itself to see how typed values are
 * read. The last test checks how a missing or unreadable file is reported, both by the static
 * loader and by FileController.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Xrm.Sdk;
using Newtonsoft.Json;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Controllers;
using WelveLio.Common.Helpers;
using Xunit;

namespace WelveLio.Tests
{
    /// <summary>
    /// The settings files: load, change, save, load again.
    /// </summary>
    public class SettingsFileTests
    {
        [Fact]
        public void XrmToolkitFile_SavedAndLoadedBack()
        {
            // The whole tree is built before one Save: settings on the project, files in the
            // project, the project in the organization and the organization in the file, and all
            // of it is expected back after Load.
            string path = Path.Combine(TestSupport.NewTempDirectory(), "Solution.xrm");
            var file = new XrmToolkitFile { FileName = path };
            var organization = new CrmOrganization { OrganizationURL = "HTTP://Org.Example/Sample/" };
            var project = new Common.ApplicationObjects.Project { Name = "Plugins.csproj" };
            var settings = new PluginSettings { UseILMerge = true, AllowDuplicateTypes = true, ILMergeOutputAssemblyName = "Merged.dll" };
            // Id and Content are both set so the load can show that the id is kept while the
            // content comes back null.
            settings.PluginAssembly.Id = Guid.NewGuid();
            settings.PluginAssembly.Content = "AAEC";
            settings.AssemblyReferences.Add(new AssemblyReference { Name = "Library", IncludeInILMerge = true });
            settings.DuplicateTypes.Add(new ILMergeDuplicateType { TypeName = "A.B" });
            project.ProjectSettings = settings;
            project.AddFile(new JavaScriptFile { RelativeFilePath = @"Web\script.js", CrmId = Guid.NewGuid(), MinifyMode = eMinifyMode.Always, GulpTaskName = "scripts" });
            project.AddFile(new PluginTypeFile { RelativeFilePath = @"Plugins\Plugin.cs", PluginClassType = Common.ePluginClassType.Workflow });
            organization.AddProject(project);
            file.AddNewOrganization(organization);
            file.Save();

            // The loaded file is disposable, so the using block releases it once the checks are
            // done.
            using (var loaded = XrmToolkitFile.Load(path))
            {
                var loadedOrganization = loaded.Organizations.Single();
                Assert.Equal("http://org.example/sample", loadedOrganization.OrganizationURL);
                // Load sets the parent links itself: organization to file here, and below, project
                // to organization and file to project.
                Assert.Same(loaded, loadedOrganization.XrmToolkitFile);
                // The project was saved as Plugins.csproj, so finding it by Plugins shows that
                // FindProject matches the name without its extension.
                var loadedProject = loadedOrganization.FindProject("Plugins");
                Assert.Same(loadedOrganization, loadedProject.CrmOrganization);
                var loadedSettings = loadedProject.GetProjectSettings<PluginSettings>();
                Assert.True(loadedSettings.UseILMerge && loadedSettings.AllowDuplicateTypes);
                Assert.Equal(settings.PluginAssembly.Id, loadedSettings.PluginAssembly.Id);
                Assert.Null(loadedSettings.PluginAssembly.Content);
                Assert.Equal("Library", loadedSettings.AssemblyReferences.Single().Name);
                Assert.Equal("A.B", loadedSettings.DuplicateTypes.Single().TypeName);
                // The cast holds only if the file's concrete type came back from the JSON, as the
                // PluginTypeFile check below also needs.
                var script = (JavaScriptFile)loadedProject.FindFile(@"Web\script.js");
                Assert.Equal(eMinifyMode.Always, script.MinifyMode);
                Assert.Equal("scripts", script.GulpTaskName);
                Assert.Same(loadedProject, script.Project);
                Assert.Equal(Common.ePluginClassType.Workflow, loadedProject.Files.OfType<PluginTypeFile>().Single().PluginClassType);
            }
        }

        [Fact]
        public void UserSettings_MissingFileGetsDefaultsWrittenAndReadBack()
        {
            // The sub folder does not exist yet, so the first Load has to create the folder as
            // well as the file.
            string path = Path.Combine(TestSupport.NewTempDirectory(), "sub", "user.xrmconfig");
            // On a missing path, Load returns default settings and writes them out, as the next
            // two asserts check.
            var created = UserSettings.Load(path);
            Assert.True(File.Exists(path));
            Assert.Equal(path, created.FileName);

            created.ThemeName = "Dark";
            created.Save();
            var loaded = UserSettings.Load(path);
            Assert.Equal("Dark", loaded.ThemeName);
            // Defaults written by the first Load, such as DefaultCrmPreferences, are still present
            // after the second.
            Assert.NotNull(loaded.DefaultCrmPreferences);
        }

        [Fact]
        public void UserSolutionSettings_KeepThePasswordEncrypted()
        {
            string path = Path.Combine(TestSupport.NewTempDirectory(), "Solution.xrmsuo");
            var file = new XrmToolkitUserSolutionSettingsFile { FileName = path, RecentSetting = new XrmToolkitUserSolutionSetting { OrganizationURL = "http://Org/", RecentUsername = "alice", RecentPassword = "pa55word" } };
            file.UserSolutionSettings.Add(file.RecentSetting);
            file.Save();

            // The raw text must not contain the password, so Save stores it encrypted and Load
            // decrypts it again.
            Assert.DoesNotContain("pa55word", File.ReadAllText(path));
            var loaded = XrmToolkitUserSolutionSettingsFile.Load(path);
            Assert.Equal("pa55word", loaded.FindUserSolutionSetting("http://org").RecentPassword);
            Assert.Null(loaded.FindUserSolutionSetting("http://other"));
        }

        [Fact]
        public void XrmAssemblyFile_SavedAndLoadedBack()
        {
            string plain = Path.Combine(TestSupport.NewTempDirectory(), "plain.xrmasm");
            new XrmAssemblyFile { FileName = plain, Assembly = new Common.ProxyClasses.Plug_inAssembly { Name = "Plugins" } }.Save();
            // A leading brace shows that the assembly file is written as plain JSON.
            Assert.StartsWith("{", File.ReadAllText(plain));
            Assert.Equal("Plugins", XrmAssemblyFile.Load(plain).Assembly.Name);
        }

        [Fact]
        public void PrimitiveValues_ReadAndWrittenByTheEntityConverter()
        {
            // A boolean left plain, as a file written without type names holds it
            string path = Path.Combine(TestSupport.NewTempDirectory(), "plain.xrmasm");
            File.WriteAllText(path, "{\"Assembly\":{\"LogicalName\":\"pluginassembly\",\"Attributes\":[{\"Key\":\"ishidden\",\"Value\":{\"$type\":\"Microsoft.Xrm.Sdk.BooleanManagedProperty, Microsoft.Xrm.Sdk\",\"Value\":true}}]}}");
            // The attribute comes back as a BooleanManagedProperty, built from the $type name in
            // the JSON.
            Assert.True(((BooleanManagedProperty)XrmAssemblyFile.Load(path).Assembly["ishidden"]).Value);

            // A version, which the converter takes as a primitive, written with its type and read back
            var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All, Converters = { new PrimitiveJsonConverter() } };
            // Both calls use the same settings, so the Version passes through
            // PrimitiveJsonConverter when it is written with its type name and again when it is
            // read.
            Assert.Equal(new Version(1, 2, 3, 4), JsonConvert.DeserializeObject<Version>(JsonConvert.SerializeObject(new Version(1, 2, 3, 4), settings), settings));
        }

        [Fact]
        public void Load_MissingOrDamagedFile()
        {
            string directory = TestSupport.NewTempDirectory();
            // The static Load lets a missing file surface as FileNotFoundException.
            Assert.Throws<FileNotFoundException>(() => XrmToolkitFile.Load(Path.Combine(directory, "none.xrm")));

            string damaged = Path.Combine(directory, "damaged.xrm");
            File.WriteAllText(damaged, "not json at all");
            // FileController returns false instead of throwing, both for text that is not JSON and
            // for a path that does not exist.
            using (var files = new FileController(null))
            {
                Assert.False(files.LoadXrmToolkitFile(damaged));
                Assert.False(files.LoadXrmToolkitFile(Path.Combine(directory, "none.xrm")));
            }
        }
    }
}
