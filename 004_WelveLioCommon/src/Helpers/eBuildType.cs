/*
 * Build approach selector, MSBuild = 1 or ILMerge = 2. A default value of 0 matches neither.
 */
namespace WelveLio.Common.Helpers
{
    public enum eBuildType
    {
        MSBuild = 1,
        ILMerge = 2
    }
}
