/*
 * Read-write settings for generating proxy classes: an options enum, a generation method, a naming
 * convention, a naming pattern string, and whether related entities use strongly typed names.
 * Every member has both getter and setter, so implementers must accept changes after construction.
 */
using Microsoft.Crm.Sdk.Messages;

namespace WelveLio.Common.CodeGeneration
{
    public interface IProxyClassGenerationSettings
    {
        eProxyClassGenerationOptions ProxyClassGenerationOptions { get; set; }
        eProxyClassGenerationMethod ProxyClassGenerationMethod { get; set; }
        eProxyClassNamingConvention ProxyClassNamingConvention { get; set; }
        string ProxyClassNamingPattern { get; set; }
        bool UseStronglyTypeNameForProxyClassRelatedEntities { get; set; }
    }
}
