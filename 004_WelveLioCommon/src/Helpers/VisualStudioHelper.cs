using System;
using System.IO;
using System.Runtime.InteropServices;

namespace WelveLio.Common.Helpers
{
    public static class VisualStudioHelper
    {
        /// <summary>
        /// Returns the folder of the reference assemblies of a .NET Framework version, or the running
        /// framework's own folder where that folder is not on this machine.
        /// </summary>
        public static string GetTargetFrameworkLocation(Version targetFrameworkVersion)
        {
            if (targetFrameworkVersion != null)
            {
                string location = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86),
                    "Reference Assemblies", "Microsoft", "Framework", ".NETFramework", "v" + targetFrameworkVersion);
                if (Path.IsPathRooted(location) && Directory.Exists(location))
                {
                    return location;
                }
            }
            return RuntimeEnvironment.GetRuntimeDirectory().TrimEnd(Path.DirectorySeparatorChar);
        }
    }
}
