namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// An assembly reference of a project file.
    /// </summary>
    public class VsReference : IVsReference
    {
        public VsReference(string name, bool copyLocal, string localPath)
        {
            Name = name;
            CopyLocal = copyLocal;
            LocalPath = localPath;
        }

        public string Name { get; }
        public bool CopyLocal { get; }
        public string LocalPath { get; }
    }

    /// <summary>
    /// A reference to another project: its output is found through the referenced project.
    /// </summary>
    public class VsProjectReference : VsReference
    {
        public VsProjectReference(IVsProject project, bool copyLocal)
            : base(project.AssemblyName, copyLocal, null)
        {
            Project = project;
        }

        public IVsProject Project { get; }
    }
}
