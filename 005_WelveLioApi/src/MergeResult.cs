/*
 * Merge outcome carrying the path of the assembly to publish.
 */
namespace WelveLio.Api
{
    public class MergeResult : ApiResult
    {
        public string OutputAssemblyLocation {get;set;}
    }
}
