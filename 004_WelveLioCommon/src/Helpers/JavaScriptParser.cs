using System;
using System.Linq;
using NUglify;
using NUglify.JavaScript;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Options of <see cref="JavaScriptParser"/>.
    /// </summary>
    public class JavaScriptParserOptions
    {
        public int indent_size = 4;
        public char indent_char = ' ';
        public int indent_level = 0;
        public bool preserve_newlines = true;
    }

    /// <summary>
    /// Formats JavaScript code for reading (one statement a line, indented blocks), handing on to NUglify.
    /// </summary>
    public class JavaScriptParser
    {
        private readonly string _js;
        private readonly JavaScriptParserOptions _options;

        public JavaScriptParser(string js, JavaScriptParserOptions options)
        {
            _js = js;
            _options = options ?? new JavaScriptParserOptions();
        }

        /// <summary>
        /// Returns the formatted code; code that does not parse is returned as it is.
        /// </summary>
        public string GetResult()
        {
            var settings = new CodeSettings
            {
                MinifyCode = false,
                OutputMode = OutputMode.MultipleLines,
                LocalRenaming = LocalRenaming.KeepAll,
                PreserveFunctionNames = true,
                PreserveImportantComments = true,
                KillSwitch = -1,
                TermSemicolons = true,
                BlocksStartOnSameLine = BlockStart.SameLine,
                IndentSize = _options.indent_size,
                LineBreakThreshold = int.MaxValue - 1000
            };
            UglifyResult result = Uglify.Js(_js, settings);
            if (result.HasErrors)
                return _js;

            string indentUnit = new string(_options.indent_char, _options.indent_size);
            string[] lines = result.Code.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None)
                .Select(line => Reindent(line, indentUnit))
                .ToArray();
            return string.Join(Environment.NewLine, lines);
        }

        /// <summary>
        /// Writes the line's indentation with the options' character, starting at indent_level.
        /// </summary>
        private string Reindent(string line, string indentUnit)
        {
            int spaces = line.Length - line.TrimStart(' ').Length;
            int depth = _options.indent_level + (_options.indent_size > 0 ? spaces / _options.indent_size : 0);
            return string.Concat(Enumerable.Repeat(indentUnit, depth)) + line.TrimStart(' ');
        }
    }
}
