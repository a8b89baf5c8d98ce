using System;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a type allowed to be duplicates in an IL Merge configuration
	/// </summary>
	public class ILMergeDuplicateType
	{
		/// <summary>
		/// Returns or sets the Type name of the allowed duplicate. This can be a regexp pattern.
		/// </summary>
		public string TypeName { get; set; }
	}
}
