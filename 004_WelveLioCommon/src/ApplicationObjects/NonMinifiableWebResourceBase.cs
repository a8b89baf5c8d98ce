namespace WelveLio.Common.ApplicationObjects
{
	/// <summary>
	/// Defines a web resource file that cannot be minified (eg: PNG, JPG)
	/// </summary>
	public abstract class NonMinifiableWebResourceBase : WebResourceFileBase
	{
	}
}
