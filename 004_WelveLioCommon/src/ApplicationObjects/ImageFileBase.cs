using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a generic image file type
	/// </summary>
	public class ImageFileBase : NonMinifiableWebResourceBase
	{
		#region Public Method

		public override void CopyTo(FileBase item)
		{

		}
		#endregion
	}
}
