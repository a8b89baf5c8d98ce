namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a file containing Xrm Plug-in code.
	/// </summary>
	public class PluginTypeFile : CodeFile
	{
		#region Public Properties

		/// <summary>
		/// Returns or sets the type of the class containing Plug-in code.
		/// </summary>
		public Common.ePluginClassType PluginClassType { get; set; }

		#endregion

		#region Public Methods
		public override void CopyTo(FileBase item)
		{
			((PluginTypeFile)item).PluginClassType = PluginClassType;
		}
		#endregion
	}
}
