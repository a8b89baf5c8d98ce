using System;
using System.IO;
using System.Linq;
using BitFactory.Logging;
using WelveLio.Common.ApplicationObjects;
using WelveLio.Common.Helpers;

namespace WelveLio.Common.Controllers
{
    /// <summary>
    /// Opens the solution's paired settings file and finds the files of its projects.
    /// </summary>
    public class FileController : IDisposable
    {
        #region Fields

        private IVsSolution _solution;

        #endregion

        #region Constructors

        /// <summary>
        /// solution is the open Visual Studio solution; where there is none (null) the solution is
        /// read from the .sln file that sits beside the settings file.
        /// </summary>
        public FileController(IVsSolution solution)
        {
            _solution = solution;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Returns the loaded settings file
        /// </summary>
        public XrmToolkitFile XrmToolkitFile { get; private set; }

        #endregion

        #region Methods

        /// <summary>
        /// Loads the settings file; false when it cannot be loaded.
        /// </summary>
        public bool LoadXrmToolkitFile(string xrmToolkitFilePath)
        {
            try
            {
                XrmToolkitFile?.Dispose();
                XrmToolkitFile = XrmToolkitFile.Load(xrmToolkitFilePath);

                string solutionFilePath = Path.ChangeExtension(xrmToolkitFilePath, ".sln");
                if (_solution == null && File.Exists(solutionFilePath))
                {
                    _solution = new VsSolution(solutionFilePath);
                }
                return true;
            }
            catch (Exception ex)
            {
                AssemblyLogger.LogException(ex, LogSeverity.Error, "Error loading the file '" + xrmToolkitFilePath + "'");
                XrmToolkitFile = null;
                return false;
            }
        }

        /// <summary>
        /// Returns the Visual Studio project of a project in the settings file, found by name.
        /// </summary>
        public IVsProject GetVsProject(Project project)
        {
            return _solution?.Projects.FirstOrDefault(p =>
                string.Equals(p.ProjectName, project.Name, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(p.ProjectName, project.NameWithoutExtension, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns the folder of the project, ending with a directory separator.
        /// </summary>
        public string GetProjectDirectoryPath(Project project)
        {
            IVsProject vsProject = GetVsProject(project);
            string directory = vsProject != null ? Path.GetDirectoryName(vsProject.FilePath) : Path.Combine(_solution.DirectoryPath, project.NameWithoutExtension);
            return directory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Returns the full path of a file of a project: the project folder plus the file's relative path.
        /// </summary>
        public string GetFilePath(FileBase file)
        {
            string relativePath = VsProject.ToLocalPath(file.RelativeFilePath).TrimStart(Path.DirectorySeparatorChar);
            return Path.Combine(GetProjectDirectoryPath(file.Project), relativePath);
        }

        public void Dispose()
        {
            XrmToolkitFile?.Dispose();
        }

        #endregion
    }
}
