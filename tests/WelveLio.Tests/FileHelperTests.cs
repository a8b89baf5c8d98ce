using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Messages;
using Microsoft.Xrm.Sdk.Metadata;
using WelveLio.Common;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Controllers;
using WelveLio.Common.Helpers;
using WelveLio.Common.ProxyClasses;
using WelveLio.StandIns;
using Xunit;

namespace WelveLio.Tests
{
    /// <summary>
    /// FileHelper's file and content jobs and gulp tasks.
    /// </summary>
    [Collection(TestSupport.ConnectionCollection)]
    public class FileHelperTests
    {
        /// <summary>
        /// Web resource content is held as base 64 of UTF-8 text, so the tests build and compare it
        /// with this helper.
        /// </summary>
        private static string Base64(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text));

        [Fact]
        public void FileTypesAndNames()
        {
            // The type comes from the extension alone, and each type maps to one object class and
            // back.
            Assert.Equal(eXrmToolkitFileType.Javascript, FileHelper.GetXrmToolkitType("new_script.js"));
            Assert.Equal(typeof(JavaScriptFile), FileHelper.GetObjectType(eXrmToolkitFileType.Javascript));
            Assert.Equal(eXrmToolkitFileType.CSS, new CSSFile().GetXrmToolkitType());
            Assert.Equal(typeof(PngFile), eXrmToolkitFileType.PNG.GetObjectType());
            Assert.Equal(".css", FileHelper.GetExtension(eXrmToolkitFileType.CSS));
            // TypeScript publishes as JavaScript, so its output extension is .js, not .ts.
            Assert.Equal(".js", FileHelper.GetOutputTypeExtension(eXrmToolkitFileType.TypeScript, "app.ts"));
            Assert.Equal(".cs", eProgrammingLanguage.CSharp.GetFileExtension());
            // Web resource types can be solution components, while a plain code file cannot.
            Assert.True(FileHelper.IsValidSolutionComponentType(eXrmToolkitFileType.Javascript));
            Assert.False(FileHelper.IsValidSolutionComponentType(eXrmToolkitFileType.CodeFile));

            var preferences = new CrmPreferences();
            var prefixes = new List<string> { "new" };
            // The folder named "new_" in the path matches the known prefix "new", so that folder
            // becomes the suggested prefix.
            Assert.Equal("new_", FileHelper.GetSuggestedPrefixBasedOnPath(prefixes, eXrmToolkitFileType.Javascript, preferences, @"Web\new_\scripts\app.js"));
            // The resource name drops the "Web" root and the prefix folder and uses forward
            // slashes; the TypeScript case below expects the same .js name.
            Assert.Equal("/scripts/app.js", FileHelper.GetSuggestedResourceName(prefixes, eXrmToolkitFileType.Javascript, preferences, @"Web\new_\scripts\app.js"));
            Assert.Equal("/scripts/app.js", FileHelper.GetSuggestedResourceName(prefixes, eXrmToolkitFileType.TypeScript, preferences, @"Web\new_\scripts\app.ts"));
            // Backslashes become slashes, the doubled separator collapses to one, and the space,
            // hyphen and exclamation mark are dropped.
            Assert.Equal("new_/my/script.js", FileHelper.GetValidResourceName(@"new_\my\\ scr-ipt!.js", eXrmToolkitFileType.Javascript));
            // A report's display name loses its .rdl extension; a TypeScript name keeps only the
            // last path segment, with .js.
            Assert.Equal("Sales Report", FileHelper.GetSuggestedDisplayName(eXrmToolkitFileType.Report, "Sales Report.rdl"));
            Assert.Equal("app.js", FileHelper.GetSuggestedDisplayName(eXrmToolkitFileType.TypeScript, "new_/scripts/app.ts"));

            // A file below the base gives a plain relative path, and one in a sibling folder
            // climbs out with "..".
            Assert.Equal(@"Web\app.js", FileHelper.GetRelativePath(@"C:\Sol", @"C:\Sol\Web\app.js"));
            Assert.Equal(@"..\Web\app.js", FileHelper.GetRelativePath(@"C:\Sol\Plugins", @"C:\Sol\Web\app.js"));
            string directory = TestSupport.NewTempDirectory();
            Assert.Equal(Path.Combine(directory, "Web", "app.js"), FileHelper.GetPathFromRelativePath(directory, @"Web\app.js"));
            // A UNC path is already rooted, so it comes back unchanged rather than joined to the
            // directory.
            Assert.Equal(@"\\server\share\a.js", FileHelper.GetPathFromRelativePath(directory, @"\\server\share\a.js"));
            // Real temporary paths with the platform's separator must survive a round trip from
            // absolute to relative and back.
            string plugins = Path.Combine(directory, "Plugins"), below = Path.Combine(directory, "Portal", "main.js");
            Assert.Equal(Path.Combine("Portal", "main.js"), FileHelper.GetRelativePath(directory, below));
            Assert.Equal(Path.Combine("..", "Portal", "main.js"), FileHelper.GetRelativePath(plugins, below));
            Assert.Equal(below, FileHelper.GetPathFromRelativePath(plugins, FileHelper.GetRelativePath(plugins, below)));
        }

        [Fact]
        public void ItemDirectory_OfThePluginsAlreadyInTheProject()
        {
            // The preferences name "\Plugins" and "\Workflows", but the plug-in already in the
            // project sits under Code\Plugins.
            var preferences = new CrmPreferences { PluginPath = @"\Plugins", WorkflowPath = @"\Workflows" };
            using (var web = new WebProject(new PluginTypeFile { RelativeFilePath = @"Code\Plugins\AccountPlugin.cs", PluginClassType = Common.ePluginClassType.Plugin }))
            {
                web.Write("Code/Plugins/AccountPlugin.cs", "namespace Web.Plugins { class AccountPlugin { } }");
                string s = Path.DirectorySeparatorChar.ToString();
                // A plug-in folder is taken from an existing plug-in file in the project.
                // Workflows have none, so that lookup falls back to WorkflowPath without its
                // leading separator. Both results end in the platform's separator.
                Assert.Equal($"Code{s}Plugins{s}", FileHelper.GetItemDirectory(web.Files, preferences, web.Project, Common.ePluginClassType.Plugin));
                Assert.Equal($"Workflows{s}", FileHelper.GetItemDirectory(web.Files, preferences, web.Project, Common.ePluginClassType.Workflow));
            }
        }

        [Fact]
        public void NamesReadFromCSharpAndVisualBasicCode()
        {
            string directory = TestSupport.NewTempDirectory();
            string cs = Path.Combine(directory, "Plugin.cs");
            // The enum is declared before the class, so the class name must be found past it
            // rather than by taking the first type.
            File.WriteAllText(cs, "namespace Sample.Plugins { public enum eKind { A } public class AccountPlugin { } }");
            string vb = Path.Combine(directory, "Plugin.vb");
            // VB source with CRLF line ends and Namespace, Enum and Class blocks closed by End
            // statements.
            File.WriteAllText(vb, "Namespace Sample.VB\r\nPublic Enum eColour\r\nRed\r\nEnd Enum\r\nPublic Class ContactPlugin\r\nEnd Class\r\nEnd Namespace\r\n");

            Assert.Equal("Sample.Plugins", FileHelper.GetNamespaceFromFile(cs));
            Assert.Equal("AccountPlugin", FileHelper.GetClassNameFromFile(cs));
            Assert.Equal("eKind", FileHelper.GetEnumNameFromFile(cs));
            Assert.Equal("Sample.VB", FileHelper.GetNamespaceFromFile(vb));
            Assert.Equal("ContactPlugin", FileHelper.GetClassNameFromFile(vb));
            Assert.Equal("eColour", FileHelper.GetEnumNameFromFile(vb));
        }

        [Fact]
        public void ContentFromCrmRecords_AndBack()
        {
            var settings = new UserSettings();
            // The script mixes a line comment, a block comment, two blank lines in a row, a brace
            // inside a string, a regex holding a semicolon and a template literal, to test the
            // formatter on each.
            const string code = "// header\nvar Contoso = Contoso || {};\n\n\n/* block */ Contoso.f = function(a){ // a\nif (a) { return { b: 1, c: '}' }; } else { return /;/g.test(`${a}`); } };";
            var script = new WebResource { Type = WebResource.eType.Script_JScript, ["content"] = Base64(code) };
            // After formatting, the two blank lines become one, blocks are indented by four
            // spaces, the object literal is split over lines and the brace in the string is left
            // alone; lines are joined with Environment.NewLine.
            Assert.Equal(string.Join(Environment.NewLine,
                "// header",
                "var Contoso = Contoso || {};",
                "",
                "/* block */ Contoso.f = function(a) { // a",
                "    if (a) {",
                "        return {",
                "            b: 1, c: '}'",
                "        };",
                "    } else {",
                "        return /;/g.test(`${a}`);",
                "    }",
                "};"), FileHelper.GetFileContent(script, settings));
            // With formatting turned off, the decoded text comes back exactly as stored.
            settings.AutoFormatJavaScriptCodeOnDownload = false;
            Assert.Equal(code, FileHelper.GetFileContent(script, settings));
            settings.AutoFormatJavaScriptCodeOnDownload = true;
            // A string that is never closed comes back unformatted, as stored.
            script["content"] = Base64("var s = 'open;");
            Assert.Equal("var s = 'open;", FileHelper.GetFileContent(script, settings));
            // Image content is not decoded: the base 64 text is the file content.
            var image = new WebResource { Type = WebResource.eType.PNGFormat, ["content"] = "iVBORw0KGgo=" };
            Assert.Equal("iVBORw0KGgo=", FileHelper.GetFileContent(image, settings));

            // Forms, site maps and assemblies give back the one field that holds their content.
            Assert.Equal("<form />", FileHelper.GetFileContent(new SystemForm { FormXml = "<form />" }, settings));
            Assert.Equal("<SiteMap />", FileHelper.GetFileContent(new SiteMap { SiteMapXml = "<SiteMap />" }, settings));
            Assert.Equal("AAEC", FileHelper.GetFileContent(new Plug_inAssembly { Content = "AAEC" }, settings));
            // Email templates come back as XML with a subject element, and the subject markup
            // appears in the output unescaped.
            var template = FileHelper.GetFileContent(new EmailTemplate { Body = "<b>hi</b>", PresentationXML = "<p/>", Subject = "<s>Hello</s>", SubjectXML = "<x/>" }, settings);
            Assert.Contains("<subject>", template);
            Assert.Contains("<s>Hello</s>", template);
            // Workflows are wrapped in a xaml element, while a dialog process throws
            // NotSupportedException.
            var workflow = FileHelper.GetFileContent(new Process { Category = Process.eCategory.Workflow, Xaml = "<Activity />" }, settings);
            Assert.Contains("<xaml>", workflow);
            Assert.Throws<NotSupportedException>(() => FileHelper.GetFileContent(new Process { Category = Process.eCategory.Dialog, Xaml = "<Activity />" }, settings));

            var chart = new Common.ProxyClasses.UserChart { Id = Guid.NewGuid() };
            chart["name"] = "Sales";
            chart["datadescription"] = "<datadefinition />";
            chart["presentationdescription"] = "<Chart />";
            // Chart XML carries the chart's name and its id wrapped in braces.
            string chartXml = FileHelper.GetFileContent(chart, settings);
            Assert.Contains("<name>Sales</name>", chartXml);
            Assert.Contains("{" + chart.Id + "}", chartXml);

            // The RDL's CommandText is only a parameter expression; the output is expected to
            // carry the escaped fetch from QueryInfoStructure for the data set named Main.
            const string rdl = "<Report xmlns=\"http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition\"><DataSets><DataSet Name=\"Main\"><Query><CommandText>=Parameters!Fetch.Value</CommandText></Query></DataSet></DataSets></Report>";
            var report = new Report { BodyText2 = rdl, QueryInfoStructure = "<MSCRM><DataSet Name=\"Main\"><CommandText>&lt;fetch /&gt;</CommandText></DataSet></MSCRM>" };
            Assert.Contains("<CommandText>&lt;fetch /&gt;</CommandText>", FileHelper.GetFileContent(report, settings));

            // On the way back to CRM, script text is base 64 encoded, while image content is
            // already base 64 and passes through unchanged.
            Assert.Equal(Base64("var a;"), FileHelper.ConvertFileContentToCrmContent(eXrmToolkitFileType.Javascript, "var a;"));
            Assert.Equal("iVBOR", FileHelper.ConvertFileContentToCrmContent(eXrmToolkitFileType.PNG, "iVBOR"));
        }

        [Fact]
        public void PluginAssemblyCachedToDisk()
        {
            // The trailing separator matters because the cache folder is built by appending ".xrm"
            // to this string, as the expected path below shows.
            string solutionDirectory = TestSupport.NewTempDirectory() + Path.DirectorySeparatorChar;
            var plugin = new Plug_inAssembly { Id = Guid.NewGuid(), Name = "Plugins", Content = "AAECAw==" };
            // modifiedon sets the cached file's name: year, month, day, hour, minute and second,
            // each padded, joined by dots, under a folder for the assembly id.
            plugin["modifiedon"] = new DateTime(2026, 12, 1, 8, 30, 0);
            FileHelper.CachePluginAssemblyToDisk(solutionDirectory, plugin);

            string cached = FileHelper.GetPluginAssemblyCacheFileName(solutionDirectory, plugin);
            Assert.Equal(Path.Combine(solutionDirectory + ".xrm", "Assembly_" + plugin.Id, "Version_2026.12.01.08.30.00.dll"), cached);
            // The cache holds the decoded bytes of Content, and reading the file back gives the
            // base 64 text again.
            Assert.Equal(new byte[] { 0, 1, 2, 3 }, File.ReadAllBytes(cached));
            Assert.Equal("AAECAw==", FileHelper.GetPluginAssemblyFileContent(cached));

            // Without modifiedon the cache file name changes, and no file exists under that name.
            plugin.Attributes.Remove("modifiedon");
            Assert.False(File.Exists(FileHelper.GetPluginAssemblyCacheFileName(solutionDirectory, plugin)));
        }

        [Fact]
        public void LocalFileContentForPublishing()
        {
            // Release-only minification should switch to the .min file just for the Release
            // configuration; the stylesheet is minified always.
            var script = new JavaScriptFile { RelativeFilePath = @"scripts\app.js", MinifyMode = eMinifyMode.ReleaseOnly };
            var style = new CSSFile { RelativeFilePath = @"styles\site.css", MinifyMode = eMinifyMode.Always };
            var image = new PngFile { RelativeFilePath = @"images\logo.png" };
            var metadata = new EntityMetadataFile { RelativeFilePath = @"EntityMetadata\account.zip" };
            using (var web = new WebProject(script, style, image, metadata))
            {
                web.Write(@"scripts/app.js", "var app;");
                web.Write(@"scripts/app.min.js", "var a;");
                web.Write(@"styles/site.css", "body { }");
                web.Write(@"styles/site.min.css", "body{}");
                // Write returns the path it created, and raw PNG signature bytes then replace the
                // empty text.
                File.WriteAllBytes(web.Write("images/logo.png", ""), new byte[] { 137, 80, 78, 71 });
                string zip = Path.Combine(web.ProjectDirectory, "EntityMetadata", "account.zip");
                Directory.CreateDirectory(Path.GetDirectoryName(zip));
                // The metadata file is a zip holding one JSON entry; its content for publishing is
                // that entry's text.
                using (var archive = ZipFile.Open(zip, ZipArchiveMode.Create))
                using (var writer = new StreamWriter(archive.CreateEntry("account.json").Open()))
                    writer.Write("{\"LogicalName\":\"account\"}");

                // Looks up the project's own copy of the file by relative path and reads it for
                // the given configuration; the two lists passed in are null here.
                FileContent Content(FileBase file, string configuration) => FileHelper.GetFileContentAsync(new UserSettings(), web.Files, web.Project.Files.Single(f => f.RelativeFilePath == file.RelativeFilePath), null, null, configuration).Result;

                Assert.Equal("var app;", Content(script, "Debug").Content);
                var release = Content(script, "Release");
                // In Release the minified file is read, and FileName names that file rather than
                // the source.
                Assert.Equal("var a;", release.Content);
                Assert.EndsWith("app.min.js", release.FileName);
                // "Always" minification takes site.min.css even in Debug.
                Assert.Equal("body{}", Content(style, "Debug").Content);
                // Binary files are read as base 64 of their bytes.
                Assert.Equal("iVBORw==", Content(image, "Debug").Content);
                Assert.Equal("{\"LogicalName\":\"account\"}", Content(metadata, "Debug").Content);
            }
        }

        [Fact]
        public void DisplayNameOfAForm_FromTheOrganizationsMetadata()
        {
            using (var server = new CrmServer(TestSupport.FreePort(), "alice", "secret"))
            {
                IOrganizationService service = TestSupport.Connection(server).CreateNewOrganizationService();
                // The display name holds a slash, so the test can check how it is changed in the
                // form's name.
                service.Execute(new CreateEntityRequest { Entity = new EntityMetadata { LogicalName = "account", DisplayName = new Label("Account/Company", 1033) }, PrimaryAttribute = new StringAttributeMetadata { SchemaName = "name" } });

                var cache = new CacheController();
                var form = new SystemForm { ["name"] = "Main", ["objecttypecode"] = "account" };
                // The name is built as the entity's display name with the slash turned into a
                // hyphen, then " Form - ", then the form name.
                Assert.Equal("Account-Company Form - Main", FileHelper.GetDisplayName(cache, form, service));
                // The metadata fetched for the form lands in the cache.
                Assert.Equal("account", cache.EntityMetadatas.Single().LogicalName);
                // No service is passed here, so the name must come from the metadata already
                // cached.
                Assert.Equal("Account-Company Form - Main", FileHelper.GetDisplayNameAsync(cache, form).Result);
                // A site map's display name is "Default".
                Assert.Equal("Default", FileHelper.GetDisplayName(cache, new SiteMap()));
            }
        }

        [Fact]
        public void GulpTasks_ListedAndRunBeforePublishing()
        {
            var script = new JavaScriptFile { RelativeFilePath = @"scripts\app.js", GulpTaskName = "build" };
            using (var web = new WebProject(script))
            {
                var userSettings = UserSettings.Load(Path.Combine(web.Directory, "user.xrmconfig"));
                // Uses the first node found on PATH; First throws if there is none, so the test
                // needs node installed.
                userSettings.NodeJsLocation = Environment.GetEnvironmentVariable("PATH").Split(Path.PathSeparator).Select(d => Path.Combine(d, "node")).First(File.Exists);
                // Wait wraps the failure in an AggregateException; before gulp is added, the inner
                // message says gulp is not installed.
                Assert.Contains("Gulp has not been installed", Assert.Throws<AggregateException>(() => GulpHelper.GetGulpTaskNamesAsync(userSettings, web.Files, web.Organization, web.Project).Wait()).InnerException.Message);

                web.AddGulp();
                // The names are the tasks the added gulp setup defines.
                Assert.Equal(new[] { "build", "clean", "wait" }, GulpHelper.GetGulpTaskNamesAsync(userSettings, web.Files, web.Organization, web.Project).Result);

                string source = web.Write("scripts/app.js", "var app;");
                var performed = new List<string>();
                // Reading a file that has a gulp task runs that task first and records its name in
                // the list passed in; the content returned is what gulp wrote for Release.
                var content = FileHelper.GetFileContentAsync(userSettings, web.Files, web.Project.Files.Single(), performed, null, "Release").Result;
                Assert.Equal("// built by gulp for Release", content.Content);
                Assert.Equal(new[] { "build" }, performed);

                // A task that runs past the time limit is stopped with its node process.
                userSettings.GulpTaskTimoutLimit = 5000;
                // A five-second limit is set on the "wait" task, so the call fails with a message
                // saying it timed out.
                Assert.Contains("timed out", Assert.Throws<Exception>(() => GulpHelper.ExecuteGulpCommandLine(userSettings, web.Files, web.Organization, web.Project, "wait", source)).Message);
                // The test takes the source file's text as a process id and checks that process's
                // /proc entry, so this check needs a system with /proc.
                string node = "/proc/" + File.ReadAllText(source);
                // Allows up to five seconds for the stopped node process to leave /proc.
                Assert.True(System.Threading.SpinWait.SpinUntil(() => !Directory.Exists(node), 5000));

                // A node path that does not exist fails before any task runs, with a message about
                // the NodeJS setting.
                userSettings.NodeJsLocation = Path.Combine(web.Directory, "no-node");
                Assert.Contains("NodeJS specified", Assert.Throws<Exception>(() => GulpHelper.ExecuteGulpCommandLine(userSettings, web.Files, web.Organization, web.Project, "build", source)).Message);
            }
        }
    }
}
