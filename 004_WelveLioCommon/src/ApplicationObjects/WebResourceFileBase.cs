using WelveLio.Common.Helpers;

namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a CRM Wb resource file
	/// </summary>
	public abstract class WebResourceFileBase : FileBase
	{
	}
}
