namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a PNG file
	/// </summary>
	public class PngFile : ImageFileBase
	{
	}
}
