using System;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines an object containing the path to an Enum in proxy classes
	/// </summary>
	public class EnumProxyFile : CodeFile, IEnumMetadataFile, IEntityBased
	{
		#region Properties
		/// <summary>
		/// Returns or sets the option set name
		/// </summary>
		public string OptionSetName { get; set; }

		/// <summary>
		/// Returns or sets whether the option set is global or not.
		/// </summary>
		public bool IsGlobal { get; set; }

		/// <summary>
		/// Returns or sets the possible logical name of the entity related to a global option set
		/// </summary>
		public string EntityLogicalName { get; set; }
		#endregion


		#region Public Methods
		public override void CopyTo(FileBase item)
		{
			((EnumProxyFile)item).OptionSetName = OptionSetName;
			((EnumProxyFile)item).IsGlobal = IsGlobal;
			((EnumProxyFile)item).EntityLogicalName = EntityLogicalName;
		}
		#endregion
	}
}
