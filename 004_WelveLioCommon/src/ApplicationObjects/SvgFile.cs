namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a Scalable Vector Graphics (SVG) file
	/// </summary>
	public class SvgFile : ImageFileBase
	{
	}
}
