using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a Gif file
	/// </summary>
	public class GifFile : ImageFileBase
	{
	}
}
