namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines the common object to all Intellisense typed files. 
	/// </summary>

	public class IntellisenseFileBase : FileBase
	{
		#region Properties
		/// <summary>
		/// Returns or sets whether the file should automatically be updated on entity changes
		/// </summary>
		public bool AutoRefreshOnChanges { get; set; }

		/// <summary>
		/// Returns or sets the version of the intellisense file
		/// </summary>
		public int IntellisenseVersion { get; set; } = 5;
		#endregion

		#region Public Methods
		public override void CopyTo(FileBase item)
		{
			((IntellisenseFileBase)item).AutoRefreshOnChanges = AutoRefreshOnChanges;
			((IntellisenseFileBase)item).IntellisenseVersion = IntellisenseVersion;
		}
		#endregion
	}
}
