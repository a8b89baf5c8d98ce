namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines an email template
	/// </summary>
	public class EmailTemplateFile : FileBase
	{

		#region Properties

		/// <summary>
		/// Returns or sets the email's subject
		/// </summary>
		public string Subject { get; set; }

		/// <summary>
		/// Returns or sets the presentation XML for the subject
		/// </summary>
		public string SubjectPresentationXml { get; set; }

		/// <summary>
		/// Returns or sets the email's boy
		/// </summary>
		public string Body { get; set; }

		/// <summary>
		/// Returns or sets the template's title
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Returns or sets the template description
		/// </summary>
		public string Description { get; set; }

		/// <summary>
		/// Returns or sets the presentation xml for the body
		/// </summary>
		public string PresentationXml { get; set; }

		#endregion

		#region Public Methods
		public override void CopyTo(FileBase item)
		{
			if (item is EmailTemplateFile)
			{
				((EmailTemplateFile)item).Subject = Subject;
				((EmailTemplateFile)item).SubjectPresentationXml = SubjectPresentationXml;
				((EmailTemplateFile)item).Body = Body;
				((EmailTemplateFile)item).Title = Title;
				((EmailTemplateFile)item).Description = Description;
				((EmailTemplateFile)item).PresentationXml = PresentationXml;
			} 
		}
		#endregion
	}
}
