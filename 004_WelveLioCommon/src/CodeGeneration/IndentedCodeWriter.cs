/*
 * Collects generated code text in a StringBuilder. Writes go through a StringWriter wrapped by an
 * IndentedTextWriter, which starts each new line with Indent copies of the tab string. ToString
 * returns everything written so far, and Indent is read from and set on the inner writer directly.
 */
using System;
using System.CodeDom.Compiler;
using System.IO;
using System.Text;

namespace WelveLio.Common.CodeGeneration
{
    /// <summary>
    /// This object is a helper object for writting code text with indentation.
    /// </summary>
    public class IndentedCodeWriter : IDisposable
    {
        private StringBuilder _stringBuilder;
        private StringWriter _stringWriter;
        private IndentedTextWriter _textWriter;
        private Int32 _initialTabIndent;

        private Int32 _currentLineNumber = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="IndentedCodeWriter"/> class.
        /// </summary>
        public IndentedCodeWriter(String tabString = " ", Int32 initialTabIndent = 0)
        {
            _stringBuilder = new StringBuilder();
            _stringWriter = new StringWriter(_stringBuilder);
            _textWriter = new IndentedTextWriter(_stringWriter, tabString);
            _initialTabIndent = initialTabIndent;

            // Only a positive value raises the starting indent; zero or a negative value leaves it
            // at 0.
            if (_initialTabIndent > 0)
            {
                this.Indent = this.Indent + _initialTabIndent;
            }
        }

        /// <summary>
        /// The text goes through String.Format before it is written, so literal braces in format
        /// must be doubled.
        /// </summary>
        public void WriteLine(String format, params Object[] args)
        {
            this.WriteLine(String.Format(format, args));
        }

        public void WriteLine(String value)
        {
            var lastIndent = this.Indent;

            // Blank lines are written at indent 0 so they carry no trailing tab strings, and the
            // indent is then restored. Only String.Empty gets this treatment, not null.
            if (value == String.Empty)
            {
                this.Indent = 0;
            }
            
            _textWriter.WriteLine(value);

            if (value == String.Empty)
            {
                this.Indent = lastIndent;
            }

            // Counts WriteLine calls only; Write never moves this count on, even when its text
            // contains line breaks.
            _currentLineNumber++;
        }

        public void Write(String value)
        {
            _textWriter.Write(value);
        }

        public void Write(Object value)
        {
            _textWriter.Write(value);
        }

        public Int32 Indent
        {
            get { return _textWriter.Indent; }
            set { _textWriter.Indent = value; }
        }

        public Int32 CurrentLineNumber
        {
            get
            {
                return _currentLineNumber;
            }
        }

        public override String ToString()
        {
            return _stringBuilder.ToString();
        }

        public void Dispose()
        {
            _textWriter?.Dispose();
        }
    }
}
