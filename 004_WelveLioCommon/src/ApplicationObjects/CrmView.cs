using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a XRM toolkit projec view
	/// </summary>
	public abstract class CrmView : FileBase
	{
		#region Public Methods
		public override void CopyTo(FileBase item)
		{

		}
		#endregion
	}
}
