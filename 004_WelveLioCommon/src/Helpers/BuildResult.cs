/*
 * Carries the outcome of one build step: which build type ran, whether it succeeded, the produced
 * file path and an optional error message.
 */
namespace WelveLio.Common.Helpers
{
    public class BuildResult
    {
        public BuildResult(eBuildType buildType, bool successfull, string outputFilePath, string error = null)
        {
            BuildType = buildType;
            Successfull = successfull;
            OutputFilePath = outputFilePath;
            Error = error;
        }
        public eBuildType BuildType { get; }
        public bool Successfull { get; }
        public string Error { get; }
        public string OutputFilePath { get; }
    }
}
