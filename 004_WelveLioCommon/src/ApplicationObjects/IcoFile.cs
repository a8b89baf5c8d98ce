using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a Icon file type
	/// </summary>
	public class IcoFile : ImageFileBase
	{
	}
}
