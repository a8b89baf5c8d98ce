/*
 * Settings for application projects, built on PluginSettings; Clone copies only
 * AllowPartiallyTrustedCallers into a new ApplicationAssemblySettings.
 */
namespace WelveLio.Common.ApplicationObjects
{
    public class ApplicationAssemblySettings : PluginSettings
    {
        /// <summary>
        /// Explicit cloning of an object
        /// </summary>
        /// <returns>Returns a clone of this object/></returns>
        public override ProjectSettings Clone()
        {
            return new ApplicationAssemblySettings()
            {
                AllowPartiallyTrustedCallers = this.AllowPartiallyTrustedCallers
            };
        }
    }
}
