namespace WelveLio.Common.ApplicationObjects
{
    public class ApplicationAssemblySettings : PluginSettings
    {
        /// <summary>
        /// Creates a new instance of a <see cref="ApplicationAssemblySettings" />.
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
