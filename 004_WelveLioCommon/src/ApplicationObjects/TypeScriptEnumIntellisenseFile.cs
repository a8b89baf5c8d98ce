using System;
using System.Collections.Generic;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines an object containing enums typescript definitions
	/// </summary>
	public class TypeScriptEnumIntellisenseFile : IntellisenseFileBase, IEnumMetadataFile, IEntityBased
	{
		#region Properties

		/// <summary>
		/// Returns or sets whether the enum is a global enum or an entity-related enum 
		/// </summary>
		public bool IsGlobal { get; set; }

		/// <summary>
		/// Returns or sets the option set name
		/// </summary>
		public string OptionSetName { get; set; }

		/// <summary>
		/// Returns or sets the entity logical name of a related option set
		/// </summary>
		public string EntityLogicalName { get; set; }

		#endregion

		#region Public Method
		public override void CopyTo(FileBase item)
		{
			base.CopyTo(item);
			((TypeScriptEnumIntellisenseFile)item).IsGlobal = IsGlobal;
			((TypeScriptEnumIntellisenseFile)item).OptionSetName = OptionSetName;
			((TypeScriptEnumIntellisenseFile)item).EntityLogicalName = EntityLogicalName;
		}
		#endregion
	}	

	/// <summary>
	/// Defines a Typescript file containing options about any entity
	/// </summary>
	public class TypeScriptIntellisenseCommonFile : IntellisenseFileBase
	{
	}
}
