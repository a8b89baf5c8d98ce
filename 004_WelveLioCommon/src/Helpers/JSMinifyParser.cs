/*
 * Adapts JavaScriptMinifier to IFileParser by passing the whole input text through MinifyFile.
 */
namespace WelveLio.Common.Helpers
{
    internal class JSMinifyParser : IFileParser
    {
        #region Implement Methods

        public string Parse(string s)
        {
            JavaScriptMinifier jsMinifier = new JavaScriptMinifier();

            return jsMinifier.MinifyFile(s);
        }

        #endregion
    }
}
