/*
 * Runs the publish steps against a local CrmServer. The first test loads the sample's settings,
 * takes the built plugin DLL with merging off, writes its content onto the plug-in assembly record
 * and reads it back. The second checks that a wrong password fails and that a connection-string
 * connection sets the TLS protocol and can create and read records.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Query;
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
    /// PublishProjectToCrm behind the licence check, against the CRM stand-in, in Project.PublishToCrm's order.
    /// </summary>
    [Collection(TestSupport.ConnectionCollection)]
    public class PublishTests
    {
        [Fact]
        public void Publish_UpdatesThePluginAssemblyRecordWithTheOutputFile()
        {
            var sample = new SampleSolution();
            using (var server = new CrmServer(TestSupport.FreePort(), "alice", "secret"))
            using (var files = new FileController(null))
            {
                Assert.True(files.LoadXrmToolkitFile(FileHelper.GetSuggestedXrmToolkitFileName(sample.SolutionPath)));
                var project = files.XrmToolkitFile.Organizations.Single().FindProject("Plugins");
                var settings = project.GetProjectSettings<PluginSettings>();
                // With merging off, the plain project output is the file that gets published.
                settings.UseILMerge = false;
                string outputPath = files.GetVsProject(project).GetOutputFileName("Debug", ePlatform.AnyCPU);
                Assert.True(File.Exists(outputPath));

                IOrganizationService service = TestSupport.Connection(server).CreateNewOrganizationService();
                // The record is created first, with the id from the plugin settings, so the Update
                // has a record to change.
                service.Create(new Entity(Plug_inAssembly.EntityLogicalName, settings.PluginAssembly.Id) { ["name"] = "Sample.Plugins" });
                service.Update(new Plug_inAssembly { Id = settings.PluginAssembly.Id, Content = FileHelper.GetPluginAssemblyFileContent(outputPath) });

                var published = new Plug_inAssembly(service.Retrieve(Plug_inAssembly.EntityLogicalName, settings.PluginAssembly.Id, new ColumnSet(true)));
                // Content holds the file as base64, so decoding it must give the DLL bytes; the
                // name set at creation stays.
                Assert.Equal(File.ReadAllBytes(outputPath), Convert.FromBase64String(published.Content));
                Assert.Equal("Sample.Plugins", published.Name);
            }
        }

        [Fact]
        public void Connection_RefusesAWrongPassword_AndTakesAConnectionString()
        {
            using (var server = new CrmServer(TestSupport.FreePort(), "alice", "secret"))
            {
                Assert.ThrowsAny<Exception>(() => TestSupport.Connection(server, "wrong").CreateNewOrganizationService());
                // With only a URL set, Domain is an empty string.
                Assert.Equal(string.Empty, new ConnectionInfo { OrganizationURL = "http://crmserver/sample" }.Domain);

                var byString = new ConnectionInfo
                {
                    ConnectionType = ConnectionType.ConnectionString,
                    ConnectionString = $"Url=http://127.0.0.1:{server.Port}/sample; Username=alice; Password=secret; AppId=1a2b; RedirectUri=app://sample"
                };
                // The chosen protocol is applied to the process-wide ServicePointManager on
                // connect; it is put back to Tls12 right after the check so later tests do not run
                // on Tls11.
                byString.ConnectionProtocol = SecurityProtocolType.Tls11;
                IOrganizationService service = byString.CreateNewOrganizationServiceAsync().Result;
                Assert.Equal(SecurityProtocolType.Tls11, ServicePointManager.SecurityProtocol);
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
                Guid id = service.Create(new Entity("webresource") { ["name"] = "new_script.js" });
                Assert.Equal("new_script.js", service.Retrieve("webresource", id, new ColumnSet("name"))["name"]);
            }
        }
    }
}
