using System;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Describes a .NET framework by its display name, location and version.
    /// </summary>
    public class TargetFramework
    {
        public string DisplayName { get; set; }
        public string Location { get; set; }
        public Version FrameworkVersion { get; set; }
    }
}
