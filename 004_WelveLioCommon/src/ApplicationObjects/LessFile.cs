using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a Less files
	/// </summary>
	public class LessFile : MinifiableWebResourceBase, IGulpable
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
			((LessFile)item).MinifyMode = MinifyMode;
			((LessFile)item).GulpTaskName = GulpTaskName;
			((LessFile)item).GulpOutputFile = GulpOutputFile;
			((LessFile)item).ForceExecutionOfGulpTaskOnBulkUpdate = ForceExecutionOfGulpTaskOnBulkUpdate;
		}
		#endregion
	}
}
