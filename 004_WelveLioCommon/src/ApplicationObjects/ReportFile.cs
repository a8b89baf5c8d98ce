/*
 * Report file type that declares no fields, so its CopyTo copies nothing.
 */
namespace WelveLio.Common.ApplicationObjects
{
    public class ReportFile : FileBase
    {
        #region Clone

        public override void CopyTo(FileBase item) { }

        #endregion
    }
}
