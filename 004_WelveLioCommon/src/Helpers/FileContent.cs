/*
 * Pairs a file name with its text content as two settable strings, both of which start null.
 */
namespace WelveLio.Common.Helpers
{
    using BitFactory.Logging;

    using WelveLio.Common.ApplicationObjects;
    using WelveLio.Common.Controllers;

    public class FileContent
    {
        #region Public Properties

        public string FileName { get; set; }

        public string Content { get; set; }

        #endregion Public Properties
    }
}
