/*
 * Read-only view of a Visual Studio project: identity, namespaces, framework version, key file,
 * references, type GUIDs and language. The output directory and file name are not properties; they
 * are computed per configuration string and ePlatform, so callers must pass both. Solution points
 * back to the owning IVsSolution, whose Projects collection holds IVsProject items, linking the
 * two in both directions. ProjectOutputType is nullable and can therefore hold no value.
 */
using System.Collections.Generic;

namespace WelveLio.Common.Helpers
{
    public interface IVsProject
    {
        string ProjectName { get; }
        string RelativePath { get; }
        eProjectType ProjectType { get; }
        eProjectOutputType? ProjectOutputType { get; }
        System.Version TargetFrameworkVersion { get; }
        string DefaultNamespace { get; }
        string AssemblyName { get; }
        string RootNamespace { get; }
        string GetOutputDirectoryPath(string configuration, ePlatform platform);
        string GetOutputFileName(string configuration, ePlatform platform);
        string FilePath { get; }
        string KeyFile { get; }
        IList<IVsReference> References { get; }
        IList<string> ProjectTypeGuids { get; }
        eProgrammingLanguage ProgrammingLanguage { get; }
        IVsSolution Solution { get; }
    }
}
