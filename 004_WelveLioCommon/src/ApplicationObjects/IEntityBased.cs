/*
 * Contract for objects that carry a read-write EntityLogicalName string. IEnumMetadataFile extends
 * it.
 */
namespace WelveLio.Common.ApplicationObjects
{
    public interface IEntityBased
    {
        string EntityLogicalName { get; set; }
    }
}
