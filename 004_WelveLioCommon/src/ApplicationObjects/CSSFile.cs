using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a CSS file
	/// </summary>
	public class CSSFile : MinifiableWebResourceBase, IGulpable
	{
		#region Properties

		/// <summary>
		/// Returns or sets the Gulp task name
		/// </summary>
		public string GulpTaskName { get; set; }

		/// <summary>
		/// Returns or sets the path to the minified file relative to the CRM project folder
		/// </summary>
		public string GulpOutputFile { get; set; }

		/// <summary>
		/// Returns or sets whether we should always run the task on Gulp tasks that supports bulk and smart execution  
		/// </summary>
		public bool ForceExecutionOfGulpTaskOnBulkUpdate { get; set; }
		#endregion

		#region Public Methods
		public override void CopyTo(FileBase item)
		{
			((CSSFile)item).MinifyMode = MinifyMode;
			((CSSFile)item).GulpTaskName = GulpTaskName;
			((CSSFile)item).GulpOutputFile = GulpOutputFile;
			((CSSFile)item).ForceExecutionOfGulpTaskOnBulkUpdate = ForceExecutionOfGulpTaskOnBulkUpdate;
		}
		#endregion
	}
}
