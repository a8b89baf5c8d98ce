using WelveLio.Common.Helpers;
using System;
using System.Collections.Generic;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a XRM toolkit projec view
	/// </summary>
	public class SavedQuery : CrmView
	{
		#region Public Methods
		public override void CopyTo(FileBase item)
		{
			base.CopyTo(item);
		}
		#endregion
	}
}
