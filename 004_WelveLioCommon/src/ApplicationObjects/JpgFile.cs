using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a Jpeg file
	/// </summary>
	public class JpgFile : ImageFileBase
	{
	}
}
