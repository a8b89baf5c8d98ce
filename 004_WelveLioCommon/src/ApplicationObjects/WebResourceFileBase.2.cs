/*
 * Abstract FileBase subtype that declares no members of its own.
 */
namespace WelveLio.Common.ApplicationObjects
{
    public abstract class WebResourceFileBase : FileBase
    {

    }
}
