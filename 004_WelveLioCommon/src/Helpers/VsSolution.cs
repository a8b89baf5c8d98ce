/*
 * Reads a .sln file's text and turns each Project line found by a regex into a VsProject, in file
 * order, with each path taken relative to the solution's folder. A line whose path exists as a
 * file is loaded as a project; any other becomes a placeholder holding the line's name, path and
 * type GUID. Every project gets this solution, which gives it RelativePath and lets its project
 * references find these same objects.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text.RegularExpressions;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// A Visual Studio solution read from its .sln file on disk.
    /// </summary>
    public class VsSolution : IVsSolution
    {
        #region Fields

        // Project("{type guid}") = "Name", "Relative\Path.csproj", "{project guid}"
        private static readonly Regex ProjectLine = new Regex("^Project\\(\"(?<type>[^\"]*)\"\\)\\s*=\\s*\"(?<name>[^\"]*)\"\\s*,\\s*\"(?<path>[^\"]*)\"", RegexOptions.Multiline);

        /// <summary>
        /// Filled only by the constructor.
        /// </summary>
        private readonly List<IVsProject> _projects = new List<IVsProject>();

        #endregion

        #region Constructors

        public VsSolution(string filePath)
        {
            FilePath = Path.GetFullPath(filePath);
            foreach (Match match in ProjectLine.Matches(File.ReadAllText(FilePath)))
            {
                // The path is not normalised here; VsProject makes loaded paths full, while
                // placeholders keep this combined form.
                string projectPath = Path.Combine(DirectoryPath, VsProject.ToLocalPath(match.Groups["path"].Value));
                _projects.Add(File.Exists(projectPath)
                    ? new VsProject(projectPath, this)
                    : new VsProject(match.Groups["name"].Value, projectPath, match.Groups["type"].Value, this));
            }
        }

        #endregion

        #region IVsSolution

        /// <summary>
        /// A new read-only wrapper over the same list on each read.
        /// </summary>
        public ReadOnlyCollection<IVsProject> Projects => _projects.AsReadOnly();

        public string FilePath { get; }

        public string DirectoryPath => Path.GetDirectoryName(FilePath);

        #endregion
    }
}
