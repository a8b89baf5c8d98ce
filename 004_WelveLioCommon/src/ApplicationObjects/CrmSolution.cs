namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a CRM solution
	/// </summary>
	public class CrmSolution : EntityReference
	{
		#region Properties

		/// <summary>
		/// Returns or sets the solution's unique name
		/// </summary>
		public string UniqueName { get; set; }
		#endregion
	}
}
