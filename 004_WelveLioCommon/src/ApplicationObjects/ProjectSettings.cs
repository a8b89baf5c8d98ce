/*
 * Abstract root of the per-project settings types; every subtype must implement Clone.
 */
namespace WelveLio.Common.ApplicationObjects
{
    public abstract class ProjectSettings : ICloneable<ProjectSettings>
    {
        #region Clone

        public abstract ProjectSettings Clone();

        #endregion
    }
}
