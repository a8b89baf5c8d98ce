/*
 * Abstract FileBase subtype that works out a file's programming language from the extension of its
 * Name, ignoring case.
 */
using System.IO;

namespace WelveLio.Common.ApplicationObjects
{
    public abstract class CodeFile : FileBase
    {
        /// <summary>
        /// Gets the selected language based on the file type (CS or VB).
        /// </summary>
        public eProgrammingLanguage ProgrammingLanguage
        {
            get
            {
                // Path.GetExtension returns null for a null Name, and the switch then falls to
                // default. For example, "Handler.CS" gives ".cs" and so CSharp, while "notes.txt"
                // or a name with no extension gives Unknown.
                switch (Path.GetExtension(this.Name)?.ToLowerInvariant())
                {
                    case ".cs":
                        {
                            return eProgrammingLanguage.CSharp;
                        }
                    case ".vb":
                        {
                            return eProgrammingLanguage.VB;
                        }
                    default:
                        {
                            return eProgrammingLanguage.Unknown;
                        }
                }
            }
        }
    }
}
