/*
 * Describes the option set enums code file, whose one extra setting, the generation method,
 * FileBase.Clone carries over through CopyTo.
 */
using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a OptionSetEnumsFile
	/// </summary>
	public class OptionSetEnumsFile : CodeFile
	{

		/// <summary>
		/// The cast assumes the target is an OptionSetEnumsFile; any other FileBase throws
		/// InvalidCastException.
		/// </summary>
		public override void CopyTo(FileBase item)
		{
			((OptionSetEnumsFile)item).ProxyClassGenerationMethod = ProxyClassGenerationMethod;
		}

		public eProxyClassGenerationMethod ProxyClassGenerationMethod { get; set; } = eProxyClassGenerationMethod.XrmToolkit;
	}
}
