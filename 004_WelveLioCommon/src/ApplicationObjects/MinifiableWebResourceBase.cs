using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Define a web resource file that can be minified
	/// </summary>
	public abstract class MinifiableWebResourceBase : WebResourceFileBase
	{
		#region Properties

		/// <summary>
		/// Returns or sets the file minification mode
		/// </summary>
		public eMinifyMode MinifyMode { get; set; }
		#endregion

		#region Public Methods
		public override void CopyTo(FileBase item)
		{
			((MinifiableWebResourceBase)item).MinifyMode = MinifyMode;
		}
		#endregion
	}
}
