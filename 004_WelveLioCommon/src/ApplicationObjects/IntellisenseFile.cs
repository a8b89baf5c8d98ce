using System;
using System.Collections.Generic;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a common JavaScript intellisense file
	/// </summary>
	public class JavaScriptIntellisenseCommonFile : IntellisenseFileBase
	{
	}

	/// <summary>
	/// Defines a JavaScript file containing references about a specific entity
	/// </summary>
	public class JavaScriptIntellisenseFile: IntellisenseFileBase, IEntityBased
	{
		#region Properties
		/// <summary>
		/// Returns or sets the entity logical name
		/// </summary>
		public string EntityLogicalName { get; set; }

		#endregion

		#region Public Method
		public override void CopyTo(FileBase item)
		{
			base.CopyTo(item);
			((JavaScriptIntellisenseFile)item).EntityLogicalName = EntityLogicalName;			
		}
		#endregion
	}
}
