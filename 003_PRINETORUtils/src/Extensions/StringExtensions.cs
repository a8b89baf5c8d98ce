namespace PRINETOR.Utils.Extensions
{
    public static class StringExtensions
    {
        /// <summary>
        /// Surrounds the string with double quotes, as a path on a command line needs.
        /// </summary>
        public static string SurroundWithQuotes(this string value)
        {
            return "\"" + value + "\"";
        }
    }
}
