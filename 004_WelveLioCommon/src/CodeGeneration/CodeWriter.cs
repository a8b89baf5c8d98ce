/*
 * Emits C# or VB source, and TypeScript comments and blocks, by writing lines into an
 * IndentedCodeWriter that the caller passes in or that WriteCodeFile creates. Each writer method
 * branches on the Language fixed at construction and throws NotSupportedException for a language
 * it has no case for. Nesting goes through WriteCodeBlock: it writes the opening line, raises the
 * writer's Indent by the configured step, runs the caller's action for the body, lowers the Indent
 * again and closes the block in that language's style. The property, namespace, enum and accessor
 * writers build a header string and hand it to WriteCodeBlock, and the words in that header decide
 * how a VB block is closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom.Compiler;

namespace WelveLio.Common.CodeGeneration
{
    /// <summary>
    /// This object will aid in the generation of code for our plug-ins and messages.
    /// </summary>
    public class CodeWriter
    {
        /// <summary>
        /// Indent levels added for each nested block. With a single-space tab string, as
        /// WriteCodeFile uses, this is the number of spaces per level: 4 puts a block body four
        /// spaces deeper than its header.
        /// </summary>
        private readonly Int32 _tabIndent = 1;

        /// <summary>
        /// Initializes a new instance of the <see cref="CodeWriter"/> class.
        /// </summary>
        /// <param name="language">The selected language.</param>
        public CodeWriter(eProgrammingLanguage language, Int32 tabIndent = 1)
        {
            this.Language = language;

            // Replaces the field initializer, so every instance takes its step from this argument.
            _tabIndent = tabIndent;
        }

        /// <summary>
        /// Gets the currently selected language.
        /// </summary>
        public eProgrammingLanguage Language { get; }

        /// <summary>
        /// Creates a writer whose indent unit is one space and which starts initialTabIndent spaces
        /// in. It lets the action write the whole file, then returns the text before the using
        /// block disposes the writer. For example, an initial indent of 4 with a step of 4 puts
        /// top-level lines at four spaces and block bodies at eight.
        /// </summary>
        public string WriteCodeFile(Action<IndentedCodeWriter> action, Int32 initialTabIndent = 0)
        {
            using (var writer = new IndentedCodeWriter(" ", initialTabIndent))
            {
                action(writer);

                return writer.ToString();
            }
        }

        /// <summary>
        /// Builds the declaration header word by word, then lets WriteCodeBlock add the body and
        /// the closing line. In C#, Public, "string" and "Name" grow "public" → "public string" →
        /// "public string Name". In VB with a null setter they grow "Public" → "Public ReadOnly" →
        /// "Public ReadOnly Property Name As string", and the "Property " in that header makes
        /// WriteCodeBlock close with "End Property".
        /// </summary>
        public void WriteProperty(IndentedCodeWriter writer, string propertyName, AccessModifier accessModifier, string type, Action getter, Action setter)
        {
            var accessModifierString = GetAccessModifierText(accessModifier);

            if (Language == eProgrammingLanguage.CSharp)
            {
                accessModifierString += $" {type}";
            }

            // Only VB marks a getter-only property in the header; the C# output simply has no set
            // block.
            if ((setter == null) && (Language == eProgrammingLanguage.VB))
            {
                accessModifierString += $" ReadOnly";
            }

            if (Language == eProgrammingLanguage.VB)
            {
                accessModifierString += $" Property";
            }

            accessModifierString += $" {propertyName}";

            if (Language == eProgrammingLanguage.VB)
            {
                accessModifierString += $" As {type}";
            }

            // Each accessor is written only when its action is non-null, so a C# property with
            // neither gives an empty pair of braces.
            WriteCodeBlock(writer, accessModifierString, () =>
            {
                if (getter != null)
                {
                    WritePropertyGetter(writer, getter);
                }

                if (setter != null)
                {
                    WritePropertySetter(writer, setter);
                }
            });
        }

        /// <summary>
        /// Writes a get accessor whose body comes from the getter action, in one of three forms: a
        /// braced C# block, a one-line C# form, or a VB "Get" block.
        /// </summary>
        public void WritePropertyGetter(IndentedCodeWriter writer, Action getter, Boolean writeOnOneLine = false)
        {
            switch (Language)
            {
                case eProgrammingLanguage.CSharp:
                    {
                        if (writeOnOneLine)
                        {
                            // In the one-line form the getter must use Write, not WriteLine, so
                            // its text stays between the braces: a getter writing "return _name;"
                            // yields "get { return _name; }". A WriteLine inside it would push the
                            // closing brace onto its own line.
                            writer.Write("get { ");
                            getter();
                            writer.WriteLine(" }");
                        }
                        else
                        {
                            WriteCodeBlock(writer, "get", () =>
                            {
                                getter();
                            });
                        }
                    }
                    break;

                case eProgrammingLanguage.VB:
                    {
                        // "Get" contains none of the keywords WriteCodeBlock checks before "Get",
                        // so the block ends with "End Get".
                        WriteCodeBlock(writer, "Get", () =>
                        {
                            getter();
                        });
                    }
                    break;

                default:
                    {
                        throw new NotSupportedException($"The language type '{Language}' is not supported.");
                    }
            }
        }

        /// <summary>
        /// Mirrors WritePropertyGetter for the set accessor, with the same one-line rule for the
        /// setter action.
        /// </summary>
        public void WritePropertySetter(IndentedCodeWriter writer, Action setter, Boolean writeOnOneLine = false)
        {
            switch (Language)
            {
                case eProgrammingLanguage.CSharp:
                    {
                        if (writeOnOneLine)
                        {
                            writer.Write("set { ");
                            setter();
                            writer.WriteLine(" }");
                        }
                        else
                        {
                            WriteCodeBlock(writer, "set", () =>
                            {
                                setter();
                            });
                        }
                    }
                    break;

                case eProgrammingLanguage.VB:
                    {
                        // "Set" contains none of the keywords checked before it, nor "Get", so
                        // WriteCodeBlock closes this block with "End Set".
                        WriteCodeBlock(writer, "Set", () =>
                        {
                            setter();
                        });
                    }
                    break;

                default:
                    {
                        throw new NotSupportedException($"The language type '{Language}' is not supported.");
                    }
            }
        }

        public void WriteMethod(IndentedCodeWriter writer, String methodName, AccessModifier accessModifier, Action methodBody)
        {
            switch (Language)
            {
                case eProgrammingLanguage.CSharp:
                    {

                    }
                    break;

                case eProgrammingLanguage.VB:
                    {

                    }
                    break;

                default:
                    {
                        throw new NotSupportedException($"The language type '{Language}' is not supported.");
                    }
            }
        }

        public void WriteFunction(String functionName, AccessModifier accessModifier, string returnType, Action functionBody)
        {
            switch (Language)
            {
                case eProgrammingLanguage.CSharp:
                    {

                    }
                    break;

                case eProgrammingLanguage.VB:
                    {

                    }
                    break;

                default:
                    {
                        throw new NotSupportedException($"The language type '{Language}' is not supported.");
                    }
            }
        }

        public void WriteClassDeclaration(String className, AccessModifier accessModifier, Action classContent)
        {
            switch (Language)
            {
                case eProgrammingLanguage.CSharp:
                    {

                    }
                    break;

                case eProgrammingLanguage.VB:
                    {

                    }
                    break;

                default:
                    {
                        throw new NotSupportedException($"The language type '{Language}' is not supported.");
                    }
            }
        }

        /// <summary>
        /// The "Namespace " in the VB header is what makes WriteCodeBlock choose "End Namespace" as
        /// the closing line.
        /// </summary>
        public void WriteNameSpaceDeclaration(IndentedCodeWriter codeWriter, String nameSpaceName, Action nameSpaceContent)
        {
            switch (Language)
            {
                case eProgrammingLanguage.CSharp:
                    {
                        this.WriteCodeBlock(codeWriter, $"namespace {nameSpaceName}", nameSpaceContent);
                    }
                    break;

                case eProgrammingLanguage.VB:
                    {
                        this.WriteCodeBlock(codeWriter, $"Namespace {nameSpaceName}", nameSpaceContent);
                    }
                    break;

                default:
                    {
                        throw new NotSupportedException($"The language type '{Language}' is not supported.");
                    }
            }
        }

        /// <summary>
        /// Writes a single import line with no block; C# ends it with a semicolon and VB uses none.
        /// </summary>
        public void WriteImportStatement(IndentedCodeWriter codeWriter, String nameSpaceName)
        {
            switch (Language)
            {
                case eProgrammingLanguage.CSharp:
                    {
                        codeWriter.WriteLine($"using {nameSpaceName};");
                    }
                    break;

                case eProgrammingLanguage.VB:
                    {
                        codeWriter.WriteLine($"Imports {nameSpaceName}");
                    }
                    break;

                default:
                    {
                        throw new NotSupportedException($"The language type '{Language}' is not supported.");
                    }
            }
        }

        /// <summary>
        /// Builds the header from the access modifier and enum name, for example "public enum
        /// Color", or "Friend Enum Color" for Internal in VB, where "Enum " selects "End Enum". The
        /// enumContent action writes the members at the raised indent.
        /// </summary>
        public void WriteEnumDeclaration(IndentedCodeWriter codeWriter, String enumName, AccessModifier accessModifier, Action enumContent)
        {
            switch (Language)
            {
                case eProgrammingLanguage.CSharp:
                    {
                        this.WriteCodeBlock(codeWriter, $"{GetAccessModifierText(accessModifier)} enum {enumName}", enumContent);
                    }
                    break;

                case eProgrammingLanguage.VB:
                    {
                        this.WriteCodeBlock(codeWriter, $"{GetAccessModifierText(accessModifier)} Enum {enumName}", enumContent);
                    }
                    break;

                default:
                    {
                        throw new NotSupportedException($"The language type '{Language}' is not supported.");
                    }
            }
        }

        /// <summary>
        /// Writes one documentation line with the language's marker. Line breaks inside description
        /// are written as given, so any later lines carry no marker.
        /// </summary>
        public void WriteMethodDescription(IndentedCodeWriter writer, String description)
        {
            switch (Language)
            {
                case eProgrammingLanguage.CSharp:
                    {
                        writer.WriteLine("/// " + description);
                    }
                    break;

                case eProgrammingLanguage.VB:
                    {
                        writer.WriteLine("''' " + description);
                    }
                    break;

                default:
                    {
                        throw new NotSupportedException($"The language type '{Language}' is not supported.");
                    }
            }
        }

        /// <summary>
        /// VB attributes end with the " _" line continuation so the attribute joins the declaration
        /// on the next line; C# needs none.
        /// </summary>
        public void WriteAttribute(IndentedCodeWriter writer, String attributeAndContents)
        {
            switch (Language)
            {
                case eProgrammingLanguage.CSharp:
                    {
                        writer.WriteLine("[" + attributeAndContents + "]");
                    }
                    break;

                case eProgrammingLanguage.VB:
                    {
                        writer.WriteLine("<" + attributeAndContents + "> _");
                    }
                    break;

                default:
                    {
                        throw new NotSupportedException($"The language type '{Language}' is not supported.");
                    }
            }
        }

        /// <summary>
        /// TypeScript shares the C# comment marker. This method and WriteCodeBlock are the only
        /// ones here with a TypeScript case.
        /// </summary>
        public void WriteComment(IndentedCodeWriter writer, String comment)
        {
            switch (Language)
            {
                case eProgrammingLanguage.TypeScript:
                case eProgrammingLanguage.CSharp:
                    {
                        writer.WriteLine("// " + comment);
                    }
                    break;

                case eProgrammingLanguage.VB:
                    {
                        writer.WriteLine("' " + comment);
                    }
                    break;

                default:
                    {
                        throw new NotSupportedException($"The language type '{Language}' is not supported.");
                    }
            }
        }

        /// <summary>
        /// TypeScript puts "{" at the end of the header line, C# puts it on a line of its own, and
        /// VB has no opening brace but ends with an "End" line. The action must leave Indent as it
        /// found it, or the closing line lands at the wrong depth. Any other language matches no
        /// case, so nothing is written and the action is not run.
        /// </summary>
        public void WriteCodeBlock(IndentedCodeWriter writer, String codeBlockStart, Action action)
        {
            switch (Language)
            {
                case eProgrammingLanguage.TypeScript:
                    {
                        writer.WriteLine(codeBlockStart + " {");

                        writer.Indent += _tabIndent;

                        action();

                        writer.Indent -= _tabIndent;

                        writer.WriteLine("}");
                    }
                    break;

                case eProgrammingLanguage.CSharp:
                    {
                        writer.WriteLine($"{codeBlockStart}");
                        writer.WriteLine("{");

                        writer.Indent += _tabIndent;

                        action();

                        writer.Indent -= _tabIndent;

                        writer.WriteLine("}");
                    }
                    break;

                case eProgrammingLanguage.VB:
                    {
                        writer.WriteLine($"{codeBlockStart}");
                        
                        writer.Indent += _tabIndent;

                        action();

                        writer.Indent -= _tabIndent;

                        // The closing keyword comes from the first word found in the header, in
                        // this order. For example, "Public Function GetName() As String" gives
                        // "End Function" before the bare "Get" test is reached. A header that
                        // matches none of them ends with "End Unknown".
                        String blockEnd = codeBlockStart.Contains("Property ") ? "Property" :
                            codeBlockStart.Contains("Namespace ") ? "Namespace" :
                            codeBlockStart.Contains("Class ") ? "Class" :
                            codeBlockStart.Contains("Function ") ? "Function" :
                            codeBlockStart.Contains("Sub ") ? "Sub" :
                            codeBlockStart.Contains("Enum ") ? "Enum" :
                            codeBlockStart.Contains("Structure ") ? "Structure" :
                            codeBlockStart.Contains("Get") ? "Get" :
                            codeBlockStart.Contains("Set") ? "Set" : "Unknown";

                        writer.WriteLine("End " + blockEnd);
                    }
                    break;
            }
        }

        /// <summary>
        /// Uses this writer's Language with the static overload.
        /// </summary>
        public string FormatXmlText(string text)
        {
            return FormatXmlText(text, this.Language);
        }

        /// <summary>
        /// VB escapes only the ampersand, so "A &amp; B" becomes "A &amp;amp; B"; every other
        /// language gets the text unchanged. Null, empty or whitespace-only text is returned as
        /// given.
        /// </summary>
        public static string FormatXmlText(string text, eProgrammingLanguage language)
        {
            if (String.IsNullOrWhiteSpace(text))
            {
                return text;
            }

            switch (language)
            {
                case eProgrammingLanguage.VB:
                    {
                        return text.Replace("&", "&amp;");
                    }
                default:
                    {
                        return text;
                    }
            }
        }

        /// <summary>
        /// VB spells Internal as "Friend". Any language other than C# or VB throws, so
        /// WriteProperty and WriteEnumDeclaration cannot run for TypeScript.
        /// </summary>
        private String GetAccessModifierText(AccessModifier accessModifier)
        {
            switch (Language)
            {
                case eProgrammingLanguage.CSharp:
                    {
                        switch (accessModifier)
                        {
                            case AccessModifier.Public:
                                {
                                    return "public";
                                }
                            case AccessModifier.Protected:
                                {
                                    return "protected";
                                }
                            case AccessModifier.Internal:
                                {
                                    return "internal";
                                }
                            case AccessModifier.Private:
                                {
                                    return "private";
                                }
                            default:
                                {
                                    throw new NotSupportedException($"The access modifier '{accessModifier}' is not supported.");
                                }
                        }
                    }

                case eProgrammingLanguage.VB:
                    {
                        switch (accessModifier)
                        {
                            case AccessModifier.Public:
                                {
                                    return "Public";
                                }
                            case AccessModifier.Protected:
                                {
                                    return "Protected";
                                }
                            case AccessModifier.Internal:
                                {
                                    return "Friend";
                                }
                            case AccessModifier.Private:
                                {
                                    return "Private";
                                }
                            default:
                                {
                                    throw new NotSupportedException($"The access modifier '{accessModifier}' is not supported.");
                                }
                        }
                    }

                default:
                    {
                        throw new NotSupportedException($"The language type '{Language}' is not supported.");
                    }
            }
        }

        /// <summary>
        /// Collects a keyword for each set flag in a fixed order and joins them with spaces. For
        /// example, Const with StaticMethod gives "const static" in C# and "const Shared" in VB. In
        /// C#, StaticClass and StaticMethod add a single "static" even when both are set.
        /// </summary>
        private String GetCodeModifiersText(CodeModifiers modifier)
        {
            var modifiers = new List<String>();

            if (Language == eProgrammingLanguage.CSharp)
            {
                if (modifier.HasFlag(CodeModifiers.Const))
                {
                    modifiers.Add("const");
                }
                if (modifier.HasFlag(CodeModifiers.StaticClass)
                    || modifier.HasFlag(CodeModifiers.StaticMethod))
                {
                    modifiers.Add("static");
                }
                if (modifier.HasFlag(CodeModifiers.Async))
                {
                    modifiers.Add("async");
                }
                if (modifier.HasFlag(CodeModifiers.Abstract))
                {
                    modifiers.Add("abstract");
                }
            }
            else if (Language == eProgrammingLanguage.VB)
            {
                if (modifier.HasFlag(CodeModifiers.Const))
                {
                    modifiers.Add("const");
                }
                if (modifier.HasFlag(CodeModifiers.StaticClass))
                {
                    modifiers.Add("NotInheritable");
                }
                if (modifier.HasFlag(CodeModifiers.StaticMethod))
                {
                    modifiers.Add("Shared");
                }
                if (modifier.HasFlag(CodeModifiers.Async))
                {
                    modifiers.Add("Async");
                }
                if (modifier.HasFlag(CodeModifiers.Abstract))
                {
                    modifiers.Add("MustInherit");
                }
            }
            else
            {
                throw new NotSupportedException($"The language type '{Language}' is not supported.");
            }

            return String.Join(" ", modifiers);
        }


    }
}
