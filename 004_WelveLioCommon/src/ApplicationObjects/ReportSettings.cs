/*
 * Settings type that Project assigns to report projects; it holds no values, so Clone returns a
 * fresh instance.
 */
namespace WelveLio.Common.ApplicationObjects
{
    public class ReportSettings : ProjectSettings
    {
        /// <summary>
        /// Explicit cloning of an object
        /// </summary>
        /// <returns>Returns a clone of this object/></returns>
        public override ProjectSettings Clone()
        {
            return new ReportSettings();
        }
    }
}
