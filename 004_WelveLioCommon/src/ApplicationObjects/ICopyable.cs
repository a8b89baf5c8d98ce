/*
 * Contract visible only inside this assembly: CopyTo takes an existing T and returns nothing, so
 * its work can only show through side effects.
 */
namespace WelveLio.Common.ApplicationObjects
{
    internal interface ICopyable<T>
    {
        void CopyTo(T item);
    }
}
