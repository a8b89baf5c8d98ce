/*
 * Builds a throwaway solution for tests: a temporary folder with Web.sln, a Web project folder,
 * and a Web.xrm settings file holding one organization with one web project made of the files
 * passed in. The settings file is saved and then opened again through a FileController, and tests
 * use the project as loaded. Write puts files into the project folder, AddGulp adds a gulpfile and
 * node modules, and Dispose releases the controller.
 */
using System;
using System.Diagnostics;
using System.IO;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Controllers;

namespace WelveLio.Tests
{
    /// <summary>
    /// A solution with one web project "Web" in a folder of its own, opened through a FileController.
    /// </summary>
    public class WebProject : IDisposable
    {
        public string Directory { get; } = TestSupport.NewTempDirectory();
        public string ProjectDirectory => Path.Combine(Directory, "Web");
        public FileController Files { get; } = new FileController(null);
        /// <summary>
        /// This is the project read back through Files, not the object built in the constructor, so
        /// it carries the links set on load.
        /// </summary>
        public Common.ApplicationObjects.Project Project { get; }
        public CrmOrganization Organization => Project.CrmOrganization;

        public WebProject(params FileBase[] files)
        {
            System.IO.Directory.CreateDirectory(ProjectDirectory);
            File.WriteAllText(Path.Combine(Directory, "Web.sln"), "Project(\"{FAE04EC0-301F-11D3-BF4B-00C04F79EFBC}\") = \"Web\", \"Web\\Web.csproj\", \"{0C2D3E4F-5A6B-4C7D-8E9F-A0B1C2D3E4F5}\"\r\nEndProject\r\n");
            var settingsFile = new XrmToolkitFile { FileName = Path.Combine(Directory, "Web.xrm") };
            var organization = new CrmOrganization { OrganizationURL = "http://127.0.0.1/web" };
            var project = new Common.ApplicationObjects.Project { Name = "Web", ProjectSettings = new WebsiteSettings() };
            foreach (var file in files)
                project.AddFile(file);
            organization.AddProject(project);
            settingsFile.AddNewOrganization(organization);
            settingsFile.Save();

            // Construction stops with an exception when the controller reports that the load
            // failed.
            if (!Files.LoadXrmToolkitFile(settingsFile.FileName))
                throw new InvalidOperationException("The settings file did not load.");
            Project = Files.XrmToolkitFile.Organizations[0].Projects[0];
        }

        public string Write(string relativePath, string content)
        {
            // Paths are relative to the project folder; missing sub folders are created and the
            // full path is returned.
            string path = Path.Combine(ProjectDirectory, relativePath);
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            return path;
        }

        /// <summary>
        /// Gives the solution the gulpfile and the gulp installed with npm in tests/WelveLio.Tests/Gulp.
        /// </summary>
        public void AddGulp()
        {
            // The Gulp folder lies three levels above the test output folder.
            string gulp = Path.GetFullPath(Path.Combine(TestSupport.TestDirectory, "..", "..", "..", "Gulp"));
            // File.Copy throws if a gulpfile is already there, so AddGulp works once per instance.
            File.Copy(Path.Combine(gulp, "gulpfile.js"), Path.Combine(ProjectDirectory, "gulpfile.js"));
            // node_modules is linked into the solution folder, one level above the gulpfile, where
            // Node's upward module search finds it; waiting ensures the link exists before the
            // call returns.
            using (var link = Process.Start("ln", $"-s \"{Path.Combine(gulp, "node_modules")}\" \"{Path.Combine(Directory, "node_modules")}\""))
                link.WaitForExit();
        }

        public void Dispose()
        {
            Files.Dispose();
        }
    }
}
