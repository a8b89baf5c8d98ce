/*
 * Reads an MSBuild project file into an XDocument and answers questions about it: names, language,
 * output kind, target framework, references and where the build writes its output. Every lookup
 * goes through Elements, which matches local names at any depth, so namespaced classic files and
 * SDK-style files are read alike. Property narrows that to the first value whose parent has no
 * Condition. Entries made by the four-argument constructor have no document, so their members fall
 * back to the name, the type GUID or null. References are parsed once and cached, and project
 * references reuse the solution's own project objects where the full paths match.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// A Visual Studio project read from its project file (.csproj, .vbproj) on disk.
    /// </summary>
    public class VsProject : IVsProject
    {
        #region Fields

        /// <summary>
        /// Both type GUIDs are compared to the ProjectTypeGuids entries ignoring case, in
        /// ProjectType.
        /// </summary>
        private const string SilverlightProjectTypeGuid = "{A1591282-1198-4647-A2B1-27E5FF5F6F3B}";
        private const string SolutionFolderTypeGuid = "{2150E333-8FDC-42A3-9474-1A3956D46DE8}";

        /// <summary>
        /// Stays null for solution entries without a file; ProjectOutputType, ProjectType and
        /// Elements test it to tell such an entry from a loaded project.
        /// </summary>
        private readonly XDocument _document;
        /// <summary>
        /// Null until References is first read, then the cached list, never rebuilt.
        /// </summary>
        private List<IVsReference> _references;

        #endregion

        #region Constructors

        /// <summary>
        /// Reads the project file.
        /// </summary>
        public VsProject(string filePath, IVsSolution solution)
        {
            // The full path matters because project references are matched to solution projects by
            // comparing FilePath strings.
            FilePath = Path.GetFullPath(filePath);
            Solution = solution;
            _document = XDocument.Load(FilePath);
            ProjectName = Path.GetFileNameWithoutExtension(FilePath);
            // A missing property gives an empty list; "{A};{B};" gives two entries, as empty
            // pieces are dropped.
            ProjectTypeGuids = (Property("ProjectTypeGuids") ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).ToList();
        }

        /// <summary>
        /// A solution entry without a project file on disk (a solution folder or a missing project).
        /// </summary>
        public VsProject(string projectName, string filePath, string projectTypeGuid, IVsSolution solution)
        {
            ProjectName = projectName;
            FilePath = filePath;
            Solution = solution;
            // The type GUID comes from the solution line, so a solution folder still reports
            // SolutionFolder although the path is kept as given and no file is read.
            ProjectTypeGuids = new List<string> { projectTypeGuid };
        }

        #endregion

        #region IVsProject

        public string ProjectName { get; }

        public string FilePath { get; }

        public IVsSolution Solution { get; }

        public IList<string> ProjectTypeGuids { get; }

        /// <summary>
        /// Without a solution the full path is returned unchanged.
        /// </summary>
        public string RelativePath => Solution == null ? FilePath : FileHelper.GetRelativePath(Solution.DirectoryPath, FilePath);

        public string AssemblyName => Property("AssemblyName") ?? ProjectName;

        public string RootNamespace => Property("RootNamespace") ?? ProjectName;

        public string DefaultNamespace => RootNamespace;

        public string KeyFile
        {
            get
            {
                string keyFile = Property("AssemblyOriginatorKeyFile");
                // Only the separators are converted; the path is not joined to the project
                // directory.
                return keyFile == null ? null : ToLocalPath(keyFile);
            }
        }

        public eProgrammingLanguage ProgrammingLanguage
        {
            get
            {
                // The extension is lowered first, so ".CSPROJ" still gives CSharp.
                switch (Path.GetExtension(FilePath).ToLowerInvariant())
                {
                    case ".csproj":
                        return eProgrammingLanguage.CSharp;
                    case ".vbproj":
                        return eProgrammingLanguage.VB;
                    default:
                        return eProgrammingLanguage.Unknown;
                }
            }
        }

        public eProjectOutputType? ProjectOutputType
        {
            get
            {
                switch ((Property("OutputType") ?? string.Empty).ToLowerInvariant())
                {
                    case "library":
                        return eProjectOutputType.ClassLibrary;
                    case "exe":
                        return eProjectOutputType.ConsoleApp;
                    case "winexe":
                        return eProjectOutputType.WindowsForms;
                    default:
                        // A loaded file with a missing or unknown OutputType counts as a class
                        // library; null is only returned for entries without a document.
                        return _document == null ? (eProjectOutputType?)null : eProjectOutputType.ClassLibrary;
                }
            }
        }

        public eProjectType ProjectType
        {
            get
            {
                // Order matters: the GUID checks and the ".rptproj" extension work without a
                // document, and only after them is a document-less entry called Other.
                if (ProjectTypeGuids.Any(g => string.Equals(g, SolutionFolderTypeGuid, StringComparison.OrdinalIgnoreCase)))
                    return eProjectType.SolutionFolder;
                if (ProjectTypeGuids.Any(g => string.Equals(g, SilverlightProjectTypeGuid, StringComparison.OrdinalIgnoreCase)))
                    return eProjectType.Silverlight;
                if (string.Equals(Path.GetExtension(FilePath), ".rptproj", StringComparison.OrdinalIgnoreCase))
                    return eProjectType.ReportProject;
                if (_document == null)
                    return eProjectType.Other;
                // ConsoleApp and WindowsForms both map to ApplicationProject.
                return ProjectOutputType == eProjectOutputType.ClassLibrary ? eProjectType.ClassLibrary : eProjectType.ApplicationProject;
            }
        }

        /// <summary>
        /// The framework version, from TargetFrameworkVersion (v4.6.2) or TargetFramework (net462).
        /// </summary>
        public Version TargetFrameworkVersion
        {
            get
            {
                string version = Property("TargetFrameworkVersion")?.TrimStart('v', 'V');
                string framework = Property("TargetFramework");
                // "net462" passes the digit check and becomes "4.6.2", "net48" becomes "4.8";
                // "net6.0" or "netstandard2.0" fail it and leave version null.
                if (version == null && framework != null && framework.StartsWith("net") && framework.Skip(3).All(char.IsDigit))
                    version = string.Join(".", framework.Substring(3).ToCharArray());
                // A one-part value such as "v4" gets ".0" appended, giving 4.0, because Version
                // needs at least two parts.
                return version == null ? null : new Version(version.Contains('.') ? version : version + ".0");
            }
        }

        public IList<IVsReference> References
        {
            get
            {
                if (_references == null)
                {
                    _references = new List<IVsReference>();
                    foreach (XElement reference in Elements("Reference"))
                    {
                        // HintPath is matched by local name, so the project file's namespace does
                        // not matter.
                        string hintPath = reference.Elements().FirstOrDefault(e => e.Name.LocalName == "HintPath")?.Value;
                        _references.Add(new VsReference(
                            reference.Attribute("Include").Value.Split(',')[0].Trim(),
                            CopyLocal(reference),
                            hintPath == null ? null : Path.GetFullPath(Path.Combine(DirectoryPath, ToLocalPath(hintPath)))));
                    }
                    foreach (XElement reference in Elements("ProjectReference"))
                    {
                        string projectPath = Path.GetFullPath(Path.Combine(DirectoryPath, ToLocalPath(reference.Attribute("Include").Value)));
                        // With no solution, or no solution project at that path, a separate
                        // VsProject is loaded from disk, which throws if the file is absent.
                        IVsProject project = Solution?.Projects.FirstOrDefault(p => string.Equals(p.FilePath, projectPath, StringComparison.OrdinalIgnoreCase))
                            ?? new VsProject(projectPath, Solution);
                        _references.Add(new VsProjectReference(project, CopyLocal(reference)));
                    }
                }
                // The same list instance is returned on every read, so changes a caller makes to
                // it stay in the cache.
                return _references;
            }
        }

        /// <summary>
        /// The OutputPath of the property group for that configuration and platform, as a full directory path.
        /// </summary>
        public string GetOutputDirectoryPath(string configuration, ePlatform platform)
        {
            // For "Debug" and AnyCPU this gives "'$(Configuration)|$(Platform)'=='Debug|AnyCPU'";
            // spaces are stripped from the file's condition before the case-insensitive compare,
            // so "... == 'Debug|AnyCPU'" matches too.
            string condition = $"'$(Configuration)|$(Platform)'=='{configuration}|{platform}'";
            // Falls back from the matching group's OutputPath to the first unconditional
            // OutputPath, then to DefaultOutputPath.
            string outputPath = Elements("PropertyGroup")
                .Where(g => string.Equals(g.Attribute("Condition")?.Value.Replace(" ", ""), condition, StringComparison.OrdinalIgnoreCase))
                .SelectMany(g => g.Elements().Where(e => e.Name.LocalName == "OutputPath"))
                .Select(e => e.Value)
                .FirstOrDefault()
                ?? Property("OutputPath")
                ?? DefaultOutputPath(configuration, platform);
            // The trailing separator is trimmed and re-added so the result ends in exactly one,
            // e.g. "bin\Debug\" becomes the project folder plus "bin/Debug/" on a '/' system.
            return Path.GetFullPath(Path.Combine(DirectoryPath, ToLocalPath(outputPath))).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        }

        public string GetOutputFileName(string configuration, ePlatform platform)
        {
            // Any output type other than ClassLibrary, null included, gives ".exe".
            string extension = ProjectOutputType == eProjectOutputType.ClassLibrary ? ".dll" : ".exe";
            return Path.Combine(GetOutputDirectoryPath(configuration, platform), AssemblyName + extension);
        }

        #endregion

        #region Helpers

        private string DirectoryPath => Path.GetDirectoryName(FilePath);

        /// <summary>
        /// The folder the build writes to without an OutputPath: bin\[Platform\]Configuration\, then the target framework's folder for an SDK-style project.
        /// </summary>
        private string DefaultOutputPath(string configuration, ePlatform platform)
        {
            // Release on x64 gives bin\x64\Release; AnyCPU leaves the platform out, giving
            // bin\Release.
            string outputPath = platform == ePlatform.AnyCPU ? Path.Combine("bin", configuration) : Path.Combine("bin", platform.ToString(), configuration);
            string targetFramework = Property("TargetFramework");
            // An Sdk attribute on the root marks an SDK-style file; there TargetFramework is
            // appended, e.g. bin\Debug\net472, unless AppendTargetFrameworkToOutputPath is "false"
            // in any case.
            if (_document?.Root.Attribute("Sdk") != null && targetFramework != null && !string.Equals(Property("AppendTargetFrameworkToOutputPath"), "false", StringComparison.OrdinalIgnoreCase))
                outputPath = Path.Combine(outputPath, targetFramework);
            return outputPath;
        }

        private IEnumerable<XElement> Elements(string localName)
        {
            // A null document yields an empty sequence, so Property and References give null or
            // nothing rather than failing.
            return _document == null ? Enumerable.Empty<XElement>() : _document.Descendants().Where(e => e.Name.LocalName == localName);
        }

        /// <summary>
        /// The first unconditional value of a project property.
        /// </summary>
        private string Property(string name)
        {
            // Only the parent's Condition is checked; the value is trimmed, and no match gives
            // null.
            return Elements(name).FirstOrDefault(e => e.Parent?.Attribute("Condition") == null)?.Value.Trim();
        }

        private static bool CopyLocal(XElement reference)
        {
            // A reference copies locally unless its Private element says "false" in any case; a
            // missing Private counts as true.
            return !string.Equals(reference.Elements().FirstOrDefault(e => e.Name.LocalName == "Private")?.Value, "false", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Project files write paths with '\': turns them into paths of this machine.
        /// </summary>
        internal static string ToLocalPath(string path)
        {
            // Both '\' and '/' become this system's separator, so mixed paths work too.
            return path.Replace('\\', Path.DirectorySeparatorChar).Replace('/', Path.DirectorySeparatorChar);
        }

        #endregion
    }
}
