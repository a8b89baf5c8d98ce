/*
 * Read-only reference entry for a project: its name, a CopyLocal flag and a local path.
 */
namespace WelveLio.Common.Helpers
{
    public interface IVsReference
    {
        string Name { get; }
        bool CopyLocal { get; }
        string LocalPath { get; }
    }
}
