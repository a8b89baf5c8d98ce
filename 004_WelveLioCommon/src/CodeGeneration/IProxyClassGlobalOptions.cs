/*
 * Read-write options for proxy class output shared across generation: a service context name, the
 * base proxy class file name and relative path, a proxy classes path, and whether proxies
 * auto-refresh when metadata changes.
 */
namespace WelveLio.Common.CodeGeneration
{
    public interface IProxyClassGlobalOptions
    {
        string ServiceContextName { get; set; }
        string BaseProxyClassFileName { get; set; }
        bool AutoRefreshProxyClassesOnMetadataChanges { get; set; }
        string ProxyClassesPath { get; set; }
        string BaseProxyClassRelativePath { get; set; }
    }
}
