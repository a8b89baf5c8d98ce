namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Represents a Silverlight XAP file definition
	/// </summary>
	public class SilverlightXap : NonMinifiableWebResourceBase
	{
		#region Public Methods
		public override void CopyTo(FileBase item)
		{

		}
		#endregion
	}
}
