namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines an entity metadata file
	/// </summary>
	public class EntityMetadataFile : FileBase
	{
		#region Properties

		/// <summary>
		/// Returns or sets the entity logical name
		/// </summary>
		public string EntityLogicalName { get; set; }

		#endregion

		#region Public Methods
		public override void CopyTo(FileBase item)
		{
			((EntityMetadataFile)item).EntityLogicalName = EntityLogicalName;
		}
		#endregion
	}
}
