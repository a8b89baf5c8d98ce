namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines an XrmToolkit Plug-in configuration
	/// </summary>
	public class PluginConfiguration: FileBase
	{

		public override void CopyTo(FileBase item)
		{

		}
	}
}
