namespace WelveLio.Common.ApplicationObjects
{
    public enum ePluginClassType
    {
        /// <summary>
        /// Not a plugin file, just a class file.
        /// </summary>
        None = 0,

        /// <summary>
        /// Plugin handler class file. 
        /// Contains the global message processing code.
        /// </summary>
        Handler = 1,

        /// <summary>
        /// Plugin state file.
        /// Contains the declaration and initialzation of the state class.
        /// </summary>
        State = 2,
    }

    public class BasePluginTypeFile : CodeFile
    {
        public ePluginClassType PluginClassType { get; set; } = ePluginClassType.None;

        /// <summary>
        /// See base method description.
        /// </summary>
        /// <param name="item"></param>
        public override void CopyTo(FileBase item)
        {
            ((BasePluginTypeFile)item).PluginClassType = this.PluginClassType;
        }
    }
}
