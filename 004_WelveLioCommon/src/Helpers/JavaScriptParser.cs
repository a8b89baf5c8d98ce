/*
 * Reformats JavaScript in two passes. Tokenize scans the source into tokens (words, single
 * punctuation characters, and whole strings, templates, regular expressions and comments) and
 * records the white space before each. GetResult then rewrites only that white space, tracking the
 * indent depth and a stack of open blocks. Each stack entry saves the parenthesis count at its '{'
 * and whether the brace followed do, so the matching '}' can restore both. Whether a '/' opens a
 * regular expression depends on the last non-comment token. An unterminated literal or comment
 * makes the whole input come back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Options of <see cref="JavaScriptParser"/>.
    /// </summary>
    public class JavaScriptParserOptions
    {
        /// <summary>
        /// Characters per indent step; the unit it builds with indent_char is repeated once per
        /// depth level.
        /// </summary>
        public int indent_size = 4;
        public char indent_char = ' ';
        /// <summary>
        /// Starting depth for the whole output; closing braces never take the depth below it.
        /// </summary>
        public int indent_level = 0;
        /// <summary>
        /// When set, two or more line breaks in the input leave one blank line; when not, blank
        /// lines are dropped.
        /// </summary>
        public bool preserve_newlines = true;
    }

    /// <summary>
    /// Formats JavaScript code for reading: one statement a line and indented blocks. Only the white space between the tokens changes;
    /// comments, strings, regular expressions and semicolons stay as they are, and so do the line breaks of the input.
    /// </summary>
    public class JavaScriptParser
    {
        /// <summary>
        /// Keywords after which a value is expected, so a following '/' opens a regular expression
        /// rather than dividing, as in return /a/g.
        /// </summary>
        private static readonly HashSet<string> RegexAfterWords = new HashSet<string> { "return", "typeof", "instanceof", "in", "of", "new", "delete", "void", "throw", "case", "do", "else", "yield", "await" };
        /// <summary>
        /// Tokens that stay on the line of a preceding '}', as in } else { or });.
        /// </summary>
        private static readonly HashSet<string> KeptAfterClosingBrace = new HashSet<string> { "else", "catch", "finally", ")", "]", ";", "," };

        private readonly string _js;
        private readonly JavaScriptParserOptions _options;

        private class Token
        {
            /// <summary>
            /// Trimmed at its end, which matters for line comments: they run up to the '\n', so a
            /// '\r' before it would otherwise be kept.
            /// </summary>
            public string Text;
            /// <summary>
            /// Number of '\n' characters in the white space before the token; 0 means it sat on the
            /// previous token's line.
            /// </summary>
            public int LineBreaksBefore;
            public bool SpaceBefore;
            public bool IsComment;
            /// <summary>
            /// Only // comments count; a block comment lets the next token stay on its line.
            /// </summary>
            public bool IsLineComment => IsComment && Text.StartsWith("//");
            /// <summary>
            /// Tokenize never makes an empty token, since each starts at a character that is not
            /// white space.
            /// </summary>
            public bool IsWord => IsWordChar(Text[0]);
        }

        public JavaScriptParser(string js, JavaScriptParserOptions options)
        {
            _js = js;
            // Null options fall back to 4 spaces, depth 0 and kept blank lines.
            _options = options ?? new JavaScriptParserOptions();
        }

        /// <summary>
        /// Returns the formatted code; code that cannot be read through (an unterminated string, comment or regular expression) is returned as it is.
        /// </summary>
        public string GetResult()
        {
            List<Token> tokens = Tokenize();
            if (tokens == null)
                return _js;

            string indentUnit = new string(_options.indent_char, _options.indent_size);
            var result = new StringBuilder();
            // Saved at each '{' and popped at its '}', so parenthesis counting and the do flag are
            // restored for the enclosing code.
            var blocks = new Stack<(int Parentheses, bool IsDo)>();
            int depth = _options.indent_level, parentheses = 0;
            // breakLine asks for a line break before the next token, after '{', '}' or a top-level
            // ';'. closedDo marks that the last '}' closed a do block.
            bool breakLine = false, closedDo = false;
            Token previous = null, previousCode = null;

            foreach (Token token in tokens)
            {
                string text = token.Text;
                // e.g. after '}', an else, ')', ';' or ',' stays on the brace's line, and while
                // does so only after a do block: do { x(); } while (y);.
                bool keptOnBraceLine = previous?.Text == "}" && (KeptAfterClosingBrace.Contains(text) || text == "while" && closedDo);
                bool newLine;
                // A line comment forces a break, since code after it would be commented out. An
                // empty {} stays closed unless the input broke it. Any other '}' starts a line.
                // Otherwise an input break or a pending breakLine is kept, but a comment on the
                // previous token's input line stays there, as in x(); // note.
                if (previous == null)
                    newLine = false;
                else if (previous.IsLineComment)
                    newLine = true;
                else if (keptOnBraceLine)
                    newLine = false;
                else if (text == "}" && previous.Text == "{")
                    newLine = token.LineBreaksBefore > 0;
                else
                    newLine = text == "}" || token.LineBreaksBefore > 0 || breakLine && !(token.IsComment && token.LineBreaksBefore == 0);

                if (text == "}")
                {
                    // Depth drops before the '}' is written so it lines up with its opening line.
                    // An unmatched '}' keeps indent_level and, with an empty stack, resets to (0,
                    // false).
                    depth = Math.Max(_options.indent_level, depth - 1);
                    (parentheses, closedDo) = blocks.Count > 0 ? blocks.Pop() : (0, false);
                }

                if (newLine)
                {
                    result.AppendLine();
                    // However many line breaks the input had, at most one blank line is written:
                    // LineBreaksBefore of 3 still adds one extra line.
                    if (_options.preserve_newlines && token.LineBreaksBefore > 1)
                        result.AppendLine();
                    result.Append(string.Concat(Enumerable.Repeat(indentUnit, depth)));
                }
                else if (previous != null && (keptOnBraceLine ? token.IsWord : token.SpaceBefore || text == "{" && (previous.Text == ")" || previous.IsWord)))
                {
                    // A space goes where the input had one, and between '{' and a preceding ')' or
                    // word. After a kept '}' only a word gets a space, giving } else but });.
                    result.Append(' ');
                }
                result.Append(text);

                if (text == "{")
                {
                    blocks.Push((parentheses, previousCode?.Text == "do"));
                    // Counting restarts inside the block, so in f(function () { a(); b(); }) each
                    // ';' in the body still breaks the line; the '}' restores the outer count of
                    // 1.
                    parentheses = 0;
                    depth++;
                }
                else if (text == "(")
                    parentheses++;
                else if (text == ")")
                    parentheses = Math.Max(0, parentheses - 1);

                if (newLine)
                    breakLine = false;
                if (!token.IsComment)
                {
                    // A ';' breaks the line only outside parentheses, so for (i = 0; i < n; i++)
                    // stays on one line.
                    breakLine = text == "{" || text == "}" || text == ";" && parentheses == 0;
                    previousCode = token;
                }
                previous = token;
            }

            return result.ToString();
        }

        /// <summary>
        /// Splits the code into tokens, noting the white space before each; null where a string, comment or regular expression does not end.
        /// </summary>
        private List<Token> Tokenize()
        {
            var tokens = new List<Token>();
            Token previousCode = null;
            int i = 0;
            while (i < _js.Length)
            {
                int lineBreaks = 0, whiteSpaceStart = i;
                while (i < _js.Length && char.IsWhiteSpace(_js[i]))
                {
                    if (_js[i++] == '\n')
                        lineBreaks++;
                }
                // Trailing white space ends the scan without making a token.
                if (i == _js.Length)
                    break;

                int start = i;
                char c = _js[i];
                char next = i + 1 < _js.Length ? _js[i + 1] : '\0';
                bool isComment = c == '/' && (next == '/' || next == '*');
                if (c == '/' && next == '/')
                {
                    int end = _js.IndexOf('\n', i);
                    // A line comment runs up to its newline and leaves it for the next white-space
                    // pass to count; on the last line it runs to the end of the input.
                    i = end < 0 ? _js.Length : end;
                }
                else if (c == '/' && next == '*')
                {
                    int end = _js.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    // An unclosed block comment gives -1, which aborts the scan below.
                    i = end < 0 ? -1 : end + 2;
                }
                else if (c == '"' || c == '\'')
                    i = SkipString(i);
                else if (c == '`')
                    i = SkipTemplate(i);
                else if (c == '/' && RegexAllowed(previousCode))
                    i = SkipRegex(i);
                else if (IsWordChar(c))
                {
                    while (i < _js.Length && IsWordChar(_js[i]))
                        i++;
                }
                else
                    i++;

                // Every skipper reports an unterminated literal as -1; tokenization is then
                // abandoned and GetResult returns the input as it is.
                if (i < 0)
                    return null;

                // Any other character, operators included, is a one-character token: === becomes
                // three '=' tokens, written back together because the second and third have
                // SpaceBefore false.
                var token = new Token
                {
                    Text = _js.Substring(start, i - start).TrimEnd(),
                    LineBreaksBefore = lineBreaks,
                    SpaceBefore = start > whiteSpaceStart,
                    IsComment = isComment
                };
                tokens.Add(token);
                if (!isComment)
                    previousCode = token;
            }
            return tokens;
        }

        /// <summary>
        /// Letters and digits of any script count, so numbers are words; 1.5 splits into 1, '.' and
        /// 5, which are rejoined because no space preceded them.
        /// </summary>
        private static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '$';

        /// <summary>
        /// A '/' starts a regular expression where a value is expected: at the start, after an operator or a keyword such as return.
        /// </summary>
        private static bool RegexAllowed(Token previous)
        {
            if (previous == null)
                return true;
            if (previous.IsWord)
                return RegexAfterWords.Contains(previous.Text);
            // After one-character punctuation other than ')' or ']' a value follows, as in = /a/
            // or (/a/. After ')', ']' or a longer literal token, '/' divides, as in a[i] / 2.
            return previous.Text.Length == 1 && previous.Text != ")" && previous.Text != "]";
        }

        /// <summary>
        /// The index after the string starting at i ('...' or "..."), or -1 where it does not end on its line.
        /// </summary>
        private int SkipString(int i)
        {
            // A backslash skips the escaped character. A raw newline before the closing quote
            // gives -1.
            char quote = _js[i++];
            while (i < _js.Length && _js[i] != '\n')
            {
                if (_js[i] == '\\')
                    i += 2;
                else if (_js[i++] == quote)
                    return i;
            }
            return -1;
        }

        /// <summary>
        /// The index after the template literal starting at i, with the code of its ${...} parts, or -1 where it does not end.
        /// </summary>
        private int SkipTemplate(int i)
        {
            i++;
            // i becomes -1 when a nested placeholder does not end, and the loop test then passes
            // that on as -1.
            while (i >= 0 && i < _js.Length)
            {
                if (_js[i] == '\\')
                    i += 2;
                else if (_js[i] == '`')
                    return i + 1;
                else if (_js[i] == '$' && i + 1 < _js.Length && _js[i + 1] == '{')
                    i = SkipPlaceholder(i + 2);
                else
                    i++;
            }
            return -1;
        }

        /// <summary>
        /// Starts just after ${ and returns the index after its matching '}', counting nested
        /// braces and skipping strings and templates inside. For example, in ${ {a:1}.a } the first
        /// '}' closes the object and the second ends the placeholder. A '}' ends the placeholder
        /// only when the post-decremented count was 0.
        /// </summary>
        private int SkipPlaceholder(int i)
        {
            int braces = 0;
            while (i >= 0 && i < _js.Length)
            {
                char c = _js[i];
                if (c == '"' || c == '\'')
                    i = SkipString(i);
                else if (c == '`')
                    i = SkipTemplate(i);
                else if (c == '}' && braces-- == 0)
                    return i + 1;
                else
                {
                    if (c == '{')
                        braces++;
                    i++;
                }
            }
            return -1;
        }

        /// <summary>
        /// The index after the regular expression starting at i and its flags, or -1 where it does not end on its line.
        /// </summary>
        private int SkipRegex(int i)
        {
            // Inside a character class such as [/] a '/' does not end the expression.
            bool inClass = false;
            i++;
            while (i < _js.Length && _js[i] != '\n')
            {
                char c = _js[i++];
                // An escaped character, including an escaped '/', is skipped without ending the
                // expression.
                if (c == '\\')
                    i++;
                else if (c == '[')
                    inClass = true;
                else if (c == ']')
                    inClass = false;
                else if (c == '/' && !inClass)
                {
                    // Flags such as g or i are word characters and become part of the token.
                    while (i < _js.Length && IsWordChar(_js[i]))
                        i++;
                    return i;
                }
            }
            return -1;
        }
    }
}
