namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a CustomAction files
	/// </summary>
	public class CustomActionXamlFile : FileBase
	{
		#region Public Methods
		public override void CopyTo(FileBase item)
		{

		}
		#endregion
	}
}
