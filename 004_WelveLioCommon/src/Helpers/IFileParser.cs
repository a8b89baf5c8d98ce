/*
 * Contract with one method, Parse, which maps an input string to an output string.
 */
namespace WelveLio.Common.Helpers
{
    public interface IFileParser
    {
        string Parse(string s);
    }
}
