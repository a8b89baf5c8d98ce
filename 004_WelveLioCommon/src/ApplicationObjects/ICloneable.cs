/*
 * Generic clone contract whose Clone returns T itself, so callers need no cast from object.
 */
namespace WelveLio.Common.ApplicationObjects
{
    public interface ICloneable<T>
    {
        T Clone();
    }
}
