/*
 * Extends IEntityBased, so implementers carry EntityLogicalName plus a settable OptionSetName and
 * an IsGlobal flag.
 */
namespace WelveLio.Common.ApplicationObjects
{
    public interface IEnumMetadataFile : IEntityBased
    {
        string OptionSetName { get; set; }
        bool IsGlobal { get; set; }
    }
}
