namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a Xaml files containing the WF of a Workflow
	/// </summary>
	public class WorkflowXamlFile : FileBase
	{
		#region Public Methods
		public override void CopyTo(FileBase item)
		{

		}
		#endregion
	}
}
