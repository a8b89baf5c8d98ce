using System.Linq;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a file containing the settings of a plug-in assembly.
	/// </summary>
	public class XrmAssemblyFile: SerializableBase<XrmAssemblyFile>
	{
		#region Properties
		/// <summary>
		/// Returns the plugin assembly settings
		/// </summary>
		public ProxyClasses.Plug_inAssembly Assembly { get; set; }

		/// <summary>
		/// Do not compress data is being saved
		/// </summary>
		protected override bool Compress => false;


		/// <summary>
		/// Uses indented file
		/// </summary>
		protected override Newtonsoft.Json.Formatting Formatting => Newtonsoft.Json.Formatting.Indented;
		#endregion

		#region Statics

		/// <summary>
		/// Returns an XRM Plugin assembly from file
		/// </summary>
		public static XrmAssemblyFile Load(string fileName)
		{
			return SerializableBase<XrmAssemblyFile>.Load<XrmAssemblyFile>(fileName, false);
		}
		#endregion	
	}
}
