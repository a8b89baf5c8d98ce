using Newtonsoft.Json;
using WelveLio.Common.Helpers;
using System;
using System.Linq;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines an object containing the pah to a web resoruce
	/// </summary>
	[JsonObject()]
	public abstract class FileBase : ICloneable<FileBase>, ICopyable<FileBase>
	{
		#region Properties

		/// <summary>
		/// Returns or sets the path to the file relative to the CRM project folder
		/// </summary>
		public string RelativeFilePath { get; set; }

		/// <summary>
		/// Returns the file name. 
		/// </summary>
		public string Name => System.IO.Path.GetFileName(RelativeFilePath);

		/// <summary>
		/// Returns or sets the CRM Id of the file
		/// </summary>
		public Guid CrmId { get; set; }

		/// <summary>
		/// Returns or sets the project containing the file
		/// </summary>
		[JsonIgnore]
		public Project Project { get; set; }
		#endregion

		#region Public Methods

		public abstract void CopyTo(FileBase item);

		/// <summary>
		/// Saves the project containing the file
		/// </summary>
		public void Save()
		{
			if (Project != null)
				Project.Save();
		}

		/// <summary>
		/// Creates a new FileBase isnatnce from FileType
		/// </summary>
		public static FileBase NewFile(eXrmToolkitFileType type)
		{
			return Activator.CreateInstance(type.GetObjectType()) as FileBase;
		}

		/// <summary>
		/// Creates a clone of the object
		/// </summary>
		public FileBase Clone()
		{
			FileBase result = NewFile(this.GetXrmToolkitType());
			result.RelativeFilePath = RelativeFilePath;
			result.CrmId = CrmId;
			result.Project = Project;
			CopyTo(result);
			return result;
		}
		#endregion
	}
}
