/*
 * Sitemap file type that declares no fields, so its CopyTo copies nothing.
 */
namespace WelveLio.Common.ApplicationObjects
{
    public class SitemapFile : FileBase
    {
        #region Clone

        public override void CopyTo(FileBase item) { }

        #endregion
    }
}
