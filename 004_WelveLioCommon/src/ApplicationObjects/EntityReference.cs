using System;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a CRM entity reference object
	/// </summary>
	[Serializable]
	public class EntityReference
	{
		#region Properties

		/// <summary>
		/// Returns or sets the unique id of the record
		/// </summary>
		public Guid Id { get; set; }

		/// <summary>
		/// Returns or sets the entity logical name of the record
		/// </summary>
		public string LogicalName { get; set; }

		/// <summary>
		/// Returns or sets the name of the record
		/// </summary>
		public string Name { get; set; }
		#endregion
	}
}
