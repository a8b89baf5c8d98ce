namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a CRM .NET Resource file
	/// </summary>
	public class ResxFile : NonMinifiableWebResourceBase
	{
		#region Public Methods
		public override void CopyTo(FileBase item)
		{

		}
		#endregion
	}
}
