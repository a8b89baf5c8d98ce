/*
 * Read-only view of a solution: a read-only project collection plus the solution's file and
 * directory paths.
 */
using System.Collections.ObjectModel;

namespace WelveLio.Common.Helpers
{
    public interface IVsSolution
    {
        ReadOnlyCollection<IVsProject> Projects { get; }
        string FilePath { get; }
        string DirectoryPath { get; }
    }
}
