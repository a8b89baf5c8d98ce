namespace WelveLio.Common.ApplicationObjects
{
    public class ApplicationAssemblySettings : ProjectSettings
    {
        /// <summary>
        /// Creates a new instance of a <see cref="ApplicationAssemblySettings" />.
        /// </summary>
        /// <returns></returns>
        public override ProjectSettings Clone()
        {
            return new ApplicationAssemblySettings();
        }
    }
}
