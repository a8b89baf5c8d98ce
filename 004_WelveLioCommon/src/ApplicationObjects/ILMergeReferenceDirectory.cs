namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines an additional reference directory containing reference assemblies
	/// </summary>
	public class ILMergeReferenceDirectory
	{
		#region Fields

		private string _filePath = string.Empty;

		#endregion

		#region Properties
		/// <summary>
		/// Returns or sets the file path to the reference directory. Can be a relative path like "..\..\References"
		/// </summary>
		/// <remarks>
		/// You can also use a semicolon-delimited set of directories.
		/// </remarks>
		public string FilePath
		{
			get { return _filePath; }
			set { _filePath = value; }
		}
		#endregion
	}
}
