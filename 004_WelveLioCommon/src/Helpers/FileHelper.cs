/*
 * Provides static helpers that map local project files to Dynamics CRM components such as web
 * resources, reports, charts, views, email templates, workflows and plug-in assemblies. A file's
 * extension or runtime class resolves to an eXrmToolkitFileType value, and that value then selects
 * a file class, a source extension, an output extension, a solution component type, a web resource
 * type and an entity logical name through separate switch tables. Most of these tables throw for
 * values they do not list, so a new file type must be added to each of them. GetFileContentAsync
 * reads local files for upload, running a configured Gulp task or picking a minified copy first,
 * and ConvertFileContentToCrmContent then encodes text. GetFileContent goes the other way, turning
 * a downloaded CRM record into text to save, while the path helpers build folders from the
 * executing assembly and application data locations and convert between backslash paths and
 * forward-slash resource names.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using Microsoft.CodeAnalysis.CSharp;
using Microsoft.CodeAnalysis.CSharp.Syntax;
using Microsoft.CodeAnalysis.VisualBasic;
using Microsoft.CodeAnalysis.VisualBasic.Syntax;
using Microsoft.Xrm.Sdk;
using Microsoft.Xrm.Sdk.Metadata;
using Microsoft.Xrm.Sdk.Query;
using Newtonsoft.Json;
using DevExpress.Compression;
using BitFactory.Logging;
using PRINETOR.Utils;
using System.Text;
using System.Globalization;
using System.Threading;
using System.Threading.Tasks;
using WelveLio.Common.Controllers;
using WelveLio.Common.ProxyClasses;
using System.Security.Cryptography;
using System.Reflection;
using WelveLio.Common.ApplicationObjects;
using static WelveLio.Common.ProxyClasses.SolutionComponent;
using static WelveLio.Common.ProxyClasses.WebResource;
using static WelveLio.Common.ApplicationObjects.CrmPreferences;
using System.Collections.Concurrent;

namespace WelveLio.Common.Helpers
{
    /// <summary>
    /// Every member is static. The class's shared state is the lazily filled assembly-directory
    /// cache and the public static lists below, which any caller can read or change.
    /// </summary>
    public class FileHelper
    {
        #region Public Static Methods

        /// <summary>
        /// Lower-cases the URL and then removes a single trailing slash, so "Server/Org/" becomes
        /// "server/org". A null or empty URL is returned unchanged, and "a//" becomes "a/" because
        /// only the last slash is removed.
        /// </summary>
        public static string FormatURL(string URL)
        {
            // Convert the URL to all lower case
            if (!string.IsNullOrEmpty(URL))
                URL = URL.ToLower();

            // Check if the URL ends with a '/' and remove it
            if (!string.IsNullOrEmpty(URL) && URL.EndsWith("/"))
            {
                // Drops exactly one character, which the EndsWith check has just shown to be '/'.
                URL = URL.Substring(0, URL.Length - 1);
            }

            return URL;
        }

        /// <summary>
        /// Builds a path to fileName that is relative to directoryName. It climbs directoryName one
        /// segment at a time until fileName starts with it (ignoring case) and adds one ".." step
        /// per climb. For example, directoryName "C:\a\b" with fileName "C:\a\c\f.txt" climbs once
        /// to "C:\a", giving finalPath "\..", and the result is "..\c\f.txt".
        /// </summary>
        public static string GetRelativePath(string directoryName, string fileName)
        {
            // The candidate ancestor; it shrinks by one segment on each loop pass.
            string searchDir = directoryName;
            // Collects one separator followed by ".." for every segment climbed, so after two
            // climbs it holds "\..\..".
            string finalPath = "";
            // Stops as soon as the remaining ancestor is a prefix of fileName, or when nothing is
            // left to climb. The comparison ignores case on both sides.
            while (!string.IsNullOrEmpty(searchDir) && !fileName.ToLowerInvariant().StartsWith(searchDir.ToLowerInvariant()))
            {
                // Looks for either a backslash or the platform separator, so Windows-style input
                // is handled on any platform.
                int separator = searchDir.LastIndexOfAny(new[] { '\\', Path.DirectorySeparatorChar });
                if (separator >= 0)
                {
                    // Appends the separator character actually found in searchDir, then cuts
                    // searchDir back to the text before it.
                    finalPath += searchDir[separator] + "..";
                    searchDir = searchDir.Substring(0, separator);
                }
                else
                {
                    // With no separator left, the ancestor becomes empty, which ends the loop. An
                    // empty string is a prefix of every fileName.
                    searchDir = string.Empty;
                }
            }

            // True when the loop found a common ancestor or emptied searchDir. If directoryName
            // was empty from the start, only leading separators are trimmed from fileName.
            if (fileName.ToLowerInvariant().StartsWith(searchDir.ToLowerInvariant()))
            {
                // Replaces the shared ancestor with the collected ".." steps. The remainder keeps
                // its own leading separator at this point.
                fileName = finalPath + fileName.Substring(searchDir.Length);
                // Removes the leading separator that both finalPath and the remainder start with,
                // so the result begins with ".." or with a segment name.
                fileName = fileName.TrimStart('\\', Path.DirectorySeparatorChar);
            }

            // Returns the rewritten path, or fileName unchanged when it had no common prefix with
            // a non-empty ancestor.
            return fileName;
        }

        /// <summary>
        /// Resolves relativePath against parentPath. Each leading "../" or "..\" removes one
        /// segment from parentPath, and the remainder is joined on with a backslash and normalised
        /// by GetValidPath. For example, an existing file "C:\p\web\a.js" with "../css/s.css" uses
        /// "C:\p\web", climbs to "C:\p" and yields "C:\p\css\s.css" on Windows.
        /// </summary>
        public static string GetPathFromRelativePath(string parentPath, string relativePath)
        {
            // Check if the relativePath is actually a full file path and return it if so.
            if (!string.IsNullOrEmpty(relativePath))
            {
                // Drive paths ("x:\"), UNC paths ("\\") and, on platforms whose separator is '/',
                // rooted Unix paths all count as already absolute and are returned untouched.
                if (relativePath.Contains(":\\") || relativePath.StartsWith(@"\\") || (Path.DirectorySeparatorChar == '/' && relativePath.StartsWith("/")))
                {
                    // Returned without passing through GetValidPath, so absolute inputs keep their
                    // original separators and characters.
                    return relativePath;
                }
            }

            // When parentPath names an existing file, resolution starts from the folder that
            // contains it.
            if (File.Exists(parentPath))
                parentPath = Path.GetDirectoryName(parentPath);

            // Check if the relativePath is trying to go backwards
            char separator = parentPath.Contains("\\") ? '\\' : Path.DirectorySeparatorChar;
            // Each pass consumes one "../" or "..\". The loop stops while parentPath still has a
            // separator past index 0, so "C:\p" climbs to "C:" and then stops. Any ".." steps left
            // over stay in relativePath.
            while ((relativePath.StartsWith("../") || relativePath.StartsWith(@"..\")) && parentPath.LastIndexOf(separator) > 0)
            {
                // Cuts parentPath back to the text before its last separator.
                parentPath = parentPath.Substring(0, parentPath.LastIndexOf(separator));
                // The prefix is always three characters long: two dots and one slash.
                relativePath = relativePath.Substring(3);
            }

            // A trailing backslash is removed so that the join below does not produce a doubled
            // separator.
            if (parentPath.EndsWith("\\"))
                parentPath = parentPath.Substring(0, parentPath.Length - 1);

            // The same applies to a trailing forward slash.
            if (parentPath.EndsWith("/"))
                parentPath = parentPath.Substring(0, parentPath.Length - 1);

            // Joins the two parts with a backslash, turns the relative part's forward slashes into
            // backslashes, and hands the result to GetValidPath.
            return GetValidPath(string.Format("{0}\\{1}", parentPath, relativePath.Replace("/", "\\")));
        }

        /// <summary>
        /// Normalises a path: it unifies separators, restores UNC roots on Windows, turns invalid
        /// file-name characters into spaces, and finally switches backslashes to the platform
        /// separator.
        /// </summary>
        public static string GetValidPath(string fileName)
        {
            // Null or empty input is returned as is, so callers can pass optional paths through.
            if (string.IsNullOrEmpty(fileName))
                return fileName;

            // Replace forward slashes with back slashes
            fileName = fileName.Replace("/", "\\").Replace("//", "\\").Replace(@"\\", "\\");

            // Fix UNC paths (Windows only)
            if (fileName.StartsWith("\\") && Path.DirectorySeparatorChar == '\\')
                fileName = "\\" + fileName;

            // Goes through the platform's invalid file-name characters. On Windows these include
            // quotes, '<', '>', '|', '*', '?' and control characters.
            foreach (char character in Path.GetInvalidFileNameChars())
            {
                // Backslash, colon and the platform separator are kept, because they are path
                // syntax here and appear in drive letters and folder structure.
                if (character != '\\' && character != ':' && character != Path.DirectorySeparatorChar)
                {
                    // Each invalid character becomes a space rather than being removed, so "a?b"
                    // becomes "a b".
                    fileName = fileName.Replace(character.ToString(), " ");
                }
            }

            // On Windows this replacement does nothing. On other platforms it turns the backslash
            // form into '/' separators.
            return fileName.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// Puts a ".xrm" file beside the solution file with the same base name, so "C:\src\My.sln"
        /// gives "C:\src\My.xrm".
        /// </summary>
        public static string GetSuggestedXrmToolkitFileName(string solutionName)
        {
            // Get the directory and the solution name
            AssemblyLogger.LogDebug("'GetSuggestedXrmToolkitFileName' called with solution name '" + solutionName + "'");
            // A bare name such as "My.sln" has an empty directory, and Path.Combine then returns
            // just "My.xrm".
            string solutionDir = Path.GetDirectoryName(solutionName);
            string solutionFileName = Path.GetFileNameWithoutExtension(solutionName);

            return Path.Combine(solutionDir, solutionFileName + ".xrm");
        }

        /// <summary>
        /// Joins the preferences' assembly configuration path, a backslash, the organisation
        /// display name, a dot and the text GetExtension returns for CustomAssembly.
        /// </summary>
        public static string GetSuggestedXrmAssemblyRelativeFilePath(CrmPreferences preferences, ApplicationObjects.CrmOrganization organization)
        {
            return preferences.CustomAssemblyConfigPath + "\\" + organization.OrganizationDisplayName + "." + GetExtension(eXrmToolkitFileType.CustomAssembly);
        }

        /// <summary>
        /// Puts a ".xrmcache" file beside the solution with the same base name, so "C:\src\My.sln"
        /// gives "C:\src\My.xrmcache".
        /// </summary>
        public static string GetSuggestedMetadataCacheFileName(string solutionName)
        {
            // Get the directory and the solution name
            string solutionDir = Path.GetDirectoryName(solutionName);
            string solutionFileName = Path.GetFileNameWithoutExtension(solutionName);

            // Joins with a literal backslash, so an empty solution directory yields a result that
            // starts with "\".
            return string.Format("{0}\\{1}{2}", solutionDir, solutionFileName, ".xrmcache");
        }

        /// <summary>
        /// Puts a ".xrmsuo" file beside the solution with the same base name, built the same way as
        /// the metadata cache name.
        /// </summary>
        public static string GetSuggestedXrmToolkitUserSolutionsFileName(string solutionName)
        {
            // Get the directory and the solution name
            string solutionDir = Path.GetDirectoryName(solutionName);
            string solutionFileName = Path.GetFileNameWithoutExtension(solutionName);

            return string.Format("{0}\\{1}{2}", solutionDir, solutionFileName, ".xrmsuo");
        }

        /// <summary>
        /// On a server OS the folder lives under the per-user roaming application data folder;
        /// otherwise it lives under the machine-wide common application data folder. It then adds
        /// fixed vendor and product subfolders and ends with a backslash.
        /// </summary>
        public static string CrmSolutionManagerDataDirectory
        {
            get
            {
                string directory;

                // Check for whether its a server OS
                if (ComputerHelper.IsServerOS)
                    directory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                else
                    directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                // Joined with literal backslashes, so the result is a Windows-style path that ends
                // in a separator.
                directory += "\\Northwind Labs\\CRM Solution Manager\\";

                return directory;
            }
        }

        /// <summary>
        /// Chooses the root folder the same way as CrmSolutionManagerDataDirectory but joins the
        /// subfolders with Path.Combine. The appended platform separator lets the properties below
        /// add names by plain concatenation.
        /// </summary>
        public static string ApplicationDataDirectory
        {
            get
            {
                string directory;

                // Check for whether its a server OS
                if (ComputerHelper.IsServerOS)
                    directory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                else
                    directory = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

                // The trailing separator is required; without it ConfigurationFilePath and the
                // other derived paths would merge into the last folder name.
                directory = Path.Combine(directory, "Northwind Labs", "XrmToolkit") + Path.DirectorySeparatorChar;

                return directory;
            }
        }

        /// <summary>
        /// Caches the assembly folder once it is computed. An empty string means it has not been
        /// computed yet.
        /// </summary>
        private static string _assemblydirectory = string.Empty;
        /// <summary>
        /// The folder that holds the executing assembly, ending with the platform separator. It is
        /// computed on first use and reused afterwards.
        /// </summary>
        public static string AssemblyDirectory
        {
            get
            {
                if (string .IsNullOrEmpty( _assemblydirectory))
                {
                    // CodeBase is a file URI. Going through UriBuilder gives its path part with
                    // URL escaping still applied.
                    UriBuilder uri = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                    // UnescapeDataString turns sequences such as "%20" back into spaces before the
                    // folder name is taken, so folders with spaces come out readable.
                    _assemblydirectory = Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path)) + Path.DirectorySeparatorChar;
                }
                return _assemblydirectory;
            }
        }

        public static string ResourcesDirectory
        {
            get
            {
                // The bundled resources folder under the assembly folder. It relies on
                // AssemblyDirectory ending with a separator.
                return AssemblyDirectory + "Resources\\";
            }
        }

        public static string ProjectTemplatesDirectory
        {
            get
            {
                // Subfolder of the bundled resources that holds project templates.
                return ResourcesDirectory + "ProjectTemplates\\";
            }
        }

        public static string SitemapsDirectory
        {
            get
            {
                // Subfolder of the bundled resources that holds sitemaps.
                return ResourcesDirectory + "Sitemaps\\";
            }
        }

        public static string FileTemplatesDirectory
        {
            get
            {
                // Subfolder of the bundled resources that holds the plug-in and workflow code
                // templates listed below.
                return ResourcesDirectory + "FileTemplates\\";
            }
        }

        public static string ConfigurationFilePath
        {
            get
            {
                // The configuration file sits directly inside ApplicationDataDirectory.
                return ApplicationDataDirectory + "XrmToolkit.xrmconfig";
            }
        }

        public static string CrmReferenceDirectory
        {
            get
            {
                // Parent folder for the per-version reference folders below. Each of those is
                // named after a CRM major version number.
                return ApplicationDataDirectory + "CRM References\\";
            }
        }

        public static string GlobalCRM40ReferenceDirectory
        {
            get
            {
                // Folder for major version 4. GetCrmReferenceDirectory never returns it.
                return CrmReferenceDirectory + "4.0\\";
            }
        }

        public static string GlobalCRM2011ReferenceDirectory
        {
            get
            {
                // Folder for major version 5. GetCrmReferenceDirectory also returns it for any
                // major version below 6.
                return CrmReferenceDirectory + "5.0\\";
            }
        }

        public static string GlobalCRM2013ReferenceDirectory
        {
            get
            {
                // Folder for major version 6.
                return CrmReferenceDirectory + "6.0\\";
            }
        }

        public static string GlobalCRM2015ReferenceDirectory
        {
            get
            {
                // Folder for major version 7.
                return CrmReferenceDirectory + "7.0\\";
            }
        }

        public static string GlobalCRM2016ReferenceDirectory
        {
            get
            {
                // Folder for major version 8.
                return CrmReferenceDirectory + "8.0\\";
            }
        }

        public static string GlobalD365V9ReferenceDirectory
        {
            get
            {
                // Folder for major version 9, also used for every higher major version.
                return CrmReferenceDirectory + "9.0\\";
            }
        }

        public static string GlobalFileTemplatesDirectory
        {
            get
            {
                // User-level templates kept in application data, as opposed to the bundled
                // FileTemplatesDirectory.
                return ApplicationDataDirectory + "FileTemplates\\";
            }
        }

        public static string CSharpPluginTemplateLocation
        {
            get
            {
                // Bundled C# plug-in class template.
                return FileTemplatesDirectory + "PluginTemplate.cs";
            }
        }

        public static string CSharpBasePluginTemplateLocation
        {
            get
            {
                // Bundled C# plug-in base class template.
                return FileTemplatesDirectory + "BasePluginTemplate.cs";
            }
        }

        public static string CSharpWorkflowTemplateLocation
        {
            get
            {
                // Bundled C# workflow activity template.
                return FileTemplatesDirectory + "WorkflowTemplate.cs";
            }
        }

        public static string CSharpBaseWorkflowTemplateLocation
        {
            get
            {
                // Bundled C# workflow base class template.
                return FileTemplatesDirectory + "BaseWorkflowTemplate.cs";
            }
        }

        public static string VBPluginTemplateLocation
        {
            get
            {
                // Bundled VB plug-in class template.
                return FileTemplatesDirectory + "PluginTemplate.vb";
            }
        }

        public static string VBBasePluginTemplateLocation
        {
            get
            {
                // Bundled VB plug-in base class template.
                return FileTemplatesDirectory + "BasePluginTemplate.vb";
            }
        }

        public static string VBWorkflowTemplateLocation
        {
            get
            {
                // Bundled VB workflow activity template.
                return FileTemplatesDirectory + "WorkflowTemplate.vb";
            }
        }

        public static string VBBaseWorkflowTemplateLocation
        {
            get
            {
                // Bundled VB workflow base class template.
                return FileTemplatesDirectory + "BaseWorkflowTemplate.vb";
            }
        }

        /// <summary>
        /// Picks a reference folder from the major version alone. Checks run from high to low, so
        /// 9.1 gives the "9.0" folder, 12.0 also gives "9.0", and 4.0 falls through to "5.0". A
        /// null version throws when Major is read.
        /// </summary>
        public static string GetCrmReferenceDirectory(Version version)
        {
            if (version.Major >= 9)
                return GlobalD365V9ReferenceDirectory;
            else if (version.Major >= 8)
                return GlobalCRM2016ReferenceDirectory;
            else if (version.Major >= 7)
                return GlobalCRM2015ReferenceDirectory;
            else if (version.Major >= 6)
                return GlobalCRM2013ReferenceDirectory;
            else
                return GlobalCRM2011ReferenceDirectory;
        }

        /// <summary>
        /// Parses the file with Roslyn and returns the dotted name of the first namespace in
        /// document order, so for an outer "A.B" that contains an inner "C" it returns "A.B". It
        /// returns null when the file has no extension or no namespace declaration, and
        /// File.ReadAllText throws if the file is missing.
        /// </summary>
        public static string GetNamespaceFromFile(string fileName)
        {
            var extension = Path.GetExtension(fileName);
            if (!string.IsNullOrWhiteSpace(extension))
            {
                // Only ".cs", in any letter case, counts as C#. Every other non-empty extension,
                // including ".txt", is parsed as VB.
                var programmingLanguage = extension.ToLowerInvariant() == ".cs" ? eProgrammingLanguage.CSharp : eProgrammingLanguage.VB;
                if (programmingLanguage == eProgrammingLanguage.CSharp)
                {
                    return CSharpSyntaxTree.ParseText(File.ReadAllText(fileName))
                        .GetRoot()
                        .DescendantNodes()
                        .OfType<NamespaceDeclarationSyntax>()
                        .FirstOrDefault()?.Name.ToString();
                }
                else if (programmingLanguage == eProgrammingLanguage.VB)
                {
                    // The VB branch looks for "Namespace" statements and returns the name written
                    // on the first one.
                    return VisualBasicSyntaxTree.ParseText(File.ReadAllText(fileName))
                        .GetRoot()
                        .DescendantNodes().OfType<NamespaceStatementSyntax>()
                        .FirstOrDefault()?.Name.ToString();
                }
            }

            return null;
        }

        public static string GetClassNameFromFile(string fileName)
        {
            var extension = Path.GetExtension(fileName);
            if (!string.IsNullOrWhiteSpace(extension))
            {
                var programmingLanguage = extension.ToLowerInvariant() == ".cs" ? eProgrammingLanguage.CSharp : eProgrammingLanguage.VB;
                if (programmingLanguage == eProgrammingLanguage.CSharp)
                {
                    var classDeclaration = CSharpSyntaxTree.ParseText(File.ReadAllText(fileName))
                        .GetRoot()
                        .DescendantNodes()
                        .OfType<ClassDeclarationSyntax>()
                        .FirstOrDefault();

                    // A file that declares no class, for example one containing only an interface,
                    // returns null.
                    if (classDeclaration == null)
                        return null;

                    return classDeclaration.Identifier.ValueText;
                }
                else if (programmingLanguage == eProgrammingLanguage.VB)
                {
                    // VB class statements are searched the same way, and the first "Class"
                    // statement in the file is used.
                    var classDeclaration = VisualBasicSyntaxTree.ParseText(File.ReadAllText(fileName))
                        .GetRoot()
                        .DescendantNodes().OfType<ClassStatementSyntax>()
                        .FirstOrDefault();

                    if (classDeclaration == null)
                        return null;

                    return classDeclaration.Identifier.ValueText;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the identifier of the first enum declared in the file, or null when there is
        /// none or the file has no extension. Languages are chosen by extension as in
        /// GetNamespaceFromFile.
        /// </summary>
        public static string GetEnumNameFromFile(string fileName)
        {
            var extension = Path.GetExtension(fileName);
            if (!string.IsNullOrWhiteSpace(extension))
            {
                var programmingLanguage = extension.ToLowerInvariant() == ".cs" ? eProgrammingLanguage.CSharp : eProgrammingLanguage.VB;
                if (programmingLanguage == eProgrammingLanguage.CSharp)
                {
                    var enumDeclaration = CSharpSyntaxTree.ParseText(File.ReadAllText(fileName))
                        .GetRoot()
                        .DescendantNodes()
                        .OfType<EnumDeclarationSyntax>()
                        .FirstOrDefault();

                    // Null signals that the file declares no enum.
                    if (enumDeclaration == null)
                        return null;

                    return enumDeclaration.Identifier.ValueText;
                }
                else if (programmingLanguage == eProgrammingLanguage.VB)
                {
                    // VB "Enum" statements are searched the same way as C# enum declarations.
                    var enumDeclaration = VisualBasicSyntaxTree.ParseText(File.ReadAllText(fileName))
                        .GetRoot()
                        .DescendantNodes().OfType<EnumStatementSyntax>()
                        .FirstOrDefault();

                    if (enumDeclaration == null)
                        return null;

                    return enumDeclaration.Identifier.ValueText;
                }
            }

            return null;
        }

        /// <summary>
        /// Starts from a fixed list of framework reference folders and keeps those that exist on
        /// this machine, so the result can be empty.
        /// </summary>
        public static List<TargetFramework> GetInstalledTargetFrameworks()
        {
            var targetFrameworks = new List<TargetFramework>
            {
                new TargetFramework { DisplayName = ".Net 4.0, 4.5, 4.5.1, 4.5.2", Location = @"C:\Windows\Microsoft.NET\Framework\v4.0.30319"},
                new TargetFramework { DisplayName = ".Net 4.0", Location = @"C:\Program Files (x86)\Reference Assemblies\Microsoft\Framework\.NETFramework\v4.0"},
                new TargetFramework { DisplayName = ".Net 4.5", Location = @"C:\Program Files (x86)\Reference Assemblies\Microsoft\Framework\.NETFramework\v4.5"},
                new TargetFramework { DisplayName = ".Net 4.5.1", Location = @"C:\Program Files (x86)\Reference Assemblies\Microsoft\Framework\.NETFramework\v4.5.1"},
                new TargetFramework { DisplayName = ".Net 4.5.2", Location = @"C:\Program Files (x86)\Reference Assemblies\Microsoft\Framework\.NETFramework\v4.5.2"},
                new TargetFramework { DisplayName = ".Net 4.6.0", Location = @"C:\Program Files (x86)\Reference Assemblies\Microsoft\Framework\.NETFramework\v4.6"},
                new TargetFramework { DisplayName = ".Net 4.6.1", Location = @"C:\Program Files (x86)\Reference Assemblies\Microsoft\Framework\.NETFramework\v4.6.1"},
                new TargetFramework { DisplayName = ".Net 4.6.2", Location = @"C:\Program Files (x86)\Reference Assemblies\Microsoft\Framework\.NETFramework\v4.6.2"},
                new TargetFramework { DisplayName = ".Net 4.7.0", Location = @"C:\Program Files (x86)\Reference Assemblies\Microsoft\Framework\.NETFramework\v4.7"},
                new TargetFramework { DisplayName = ".Net 4.7.1", Location = @"C:\Program Files (x86)\Reference Assemblies\Microsoft\Framework\.NETFramework\v4.7.1"},
                new TargetFramework { DisplayName = ".Net 4.7.2", Location = @"C:\Program Files (x86)\Reference Assemblies\Microsoft\Framework\.NETFramework\v4.7.2"},
                new TargetFramework { DisplayName = ".Net 4.8.0", Location = @"C:\Program Files (x86)\Reference Assemblies\Microsoft\Framework\.NETFramework\v4.8"},
            };
            // Removals are collected first because removing items from a List while a foreach is
            // enumerating it throws InvalidOperationException.
            var toRemove = new List<TargetFramework>();

            foreach (var tf in targetFrameworks)
                if (!Directory.Exists(tf.Location))
                    toRemove.Add(tf);

            // Second pass that removes the missing entries once enumeration has finished.
            foreach (var tf in toRemove)
                targetFrameworks.Remove(tf);

            return targetFrameworks;
        }

        /// <summary>
        /// Returns the assembly bytes as base64, or an empty string when the file does not exist.
        /// </summary>
        public static string GetPluginAssemblyFileContent(string filePath)
        {
            return GetFileContentAsBase64String(filePath);
        }

        /// <summary>
        /// Returns the file's text, or an empty string when the file is absent. It is protected, so
        /// only this class and classes derived from it can call it.
        /// </summary>
        protected static string GetFileContentAsString(string filePath)
        {
            if (File.Exists(filePath))
            {
                return File.ReadAllText(filePath);
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns the file's bytes as base64, or an empty string when the file is absent, so
        /// callers cannot tell a missing file from an empty one.
        /// </summary>
        protected static string GetFileContentAsBase64String(string filePath)
        {
            if (File.Exists(filePath))
            {
                return Convert.ToBase64String(File.ReadAllBytes(filePath));
            }
            return string.Empty;
        }

        /// <summary>
        /// Builds the cache path
        /// "&lt;solutionDirectory&gt;.xrm\Assembly_&lt;Id&gt;\Version_&lt;timestamp&gt;.dll", with
        /// the timestamp in "yyyy.MM.dd.HH.mm.ss" form. solutionDirectory is prefixed directly, so
        /// it must end with a separator for ".xrm" to become a subfolder. A new ModifiedOn value
        /// therefore produces a new file name.
        /// </summary>
        public static string GetPluginAssemblyCacheFileName(string solutionDirectory, Plug_inAssembly plugin)
        {
            // Check that the plugin passed has a CreatedOn or ModifiedOn value
            if (plugin.ModifiedOn == null && plugin.CreatedOn == null)
            {
                // A record with neither date is logged as an error and the method returns a fixed
                // path instead of throwing.
                AssemblyLogger.LogError("The plugin '" + plugin.Name + "' must have a 'ModifiedOn' or 'CreatedOn' in order to be cached to disk.");
                return @"C:\SomeFileThatDoesNotExist.dll";
            }

            // ModifiedOn takes precedence, and CreatedOn is used only when ModifiedOn is null.
            DateTime versionDateTime = plugin.ModifiedOn != null ? plugin.ModifiedOn.Value : plugin.CreatedOn.Value;
            // Path.Combine keeps the {0} and {1} placeholders intact, and string.Format fills them
            // afterwards. On platforms other than Windows, Combine joins with '/'.
            solutionDirectory += string.Format(Path.Combine(".xrm", "Assembly_{0}", "Version_{1}.dll"), plugin.Id.ToString(), versionDateTime.ToString("yyyy.MM.dd.HH.mm.ss"));
            return solutionDirectory;
        }

        /// <summary>
        /// Writes the assembly to its versioned cache path once. An existing file for the same Id
        /// and timestamp is never overwritten, and the content is only decoded when a file has to
        /// be written.
        /// </summary>
        public static void CachePluginAssemblyToDisk(string solutionDirectory, Plug_inAssembly plugin)
        {
            // Get the file name to use
            var fileName = GetPluginAssemblyCacheFileName(solutionDirectory, plugin);

            // Check that it doesn't exist first
            if (!File.Exists(fileName))
            {
                // Check if the directory exists first
                if (!Directory.Exists(Path.GetDirectoryName(fileName)))
                {
                    // Creates the whole missing chain of folders, including ".xrm" when needed.
                    var directoryInfo = Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                    // Hides the assembly's own folder.
                    directoryInfo.Attributes |= FileAttributes.Hidden;
                    // Also hides the parent ".xrm" folder if it is not hidden yet. When content is
                    // empty, these folders are still created even though no file is written.
                    if ((directoryInfo.Parent.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                        directoryInfo.Parent.Attributes |= FileAttributes.Hidden;
                }

                // Content is base64 text. An empty value skips the write, and invalid base64 makes
                // Convert.FromBase64String throw FormatException.
                if (!string.IsNullOrEmpty(plugin.Content))
                {
                    // Write the file content to disk
                    File.WriteAllBytes(fileName, Convert.FromBase64String(plugin.Content));
                }
            }
        }

        /// <summary>
        /// Goes from extension to eXrmToolkitFileType to class. An extension that is not recognised
        /// yields All, which the overload below does not list, so it throws.
        /// </summary>
        public static Type GetObjectType(string fileName)
        {
            return GetObjectType(GetXrmToolkitType(fileName));
        }

        /// <summary>
        /// A chain of exact enum comparisons. Values not listed here, such as OptionSetEnums,
        /// CustomAssembly, Unknown and All, reach the exception at the end.
        /// </summary>
        public static Type GetObjectType(eXrmToolkitFileType type)
        {
            if (type == eXrmToolkitFileType.CodeFile)
                return typeof(CodeFile);
            else if (type == eXrmToolkitFileType.CSS)
                return typeof(CSSFile);
            else if (type == eXrmToolkitFileType.GIF)
                return typeof(GifFile);
            else if (type == eXrmToolkitFileType.HTML)
                return typeof(HtmlFile);
            else if (type == eXrmToolkitFileType.ICO)
                return typeof(IcoFile);
            else if (type == eXrmToolkitFileType.Javascript)
                return typeof(JavaScriptFile);
            else if (type == eXrmToolkitFileType.JavascriptIntellisense)
                return typeof(JavaScriptIntellisenseFile);
            else if (type == eXrmToolkitFileType.JavaScriptIntellisenseCommonFile)
                return typeof(JavaScriptIntellisenseCommonFile);
            else if (type == eXrmToolkitFileType.JPG)
                return typeof(JpgFile);
            else if (type == eXrmToolkitFileType.PNG)
                return typeof(PngFile);
            else if (type == eXrmToolkitFileType.ProxyClass)
                return typeof(ProxyFile);
            else if (type == eXrmToolkitFileType.EnumProxyClassFile)
                return typeof(EnumProxyFile);
            else if (type == eXrmToolkitFileType.Report)
                return typeof(ReportFile);
            else if (type == eXrmToolkitFileType.ServiceContextFile)
                return typeof(ServiceContextFile);
            else if (type == eXrmToolkitFileType.Silverlight)
                return typeof(SilverlightXap);
            else if (type == eXrmToolkitFileType.Sitemap)
                return typeof(SitemapFile);
            else if (type == eXrmToolkitFileType.SystemChart)
                return typeof(ApplicationObjects.SystemChart);
            else if (type == eXrmToolkitFileType.TypeScript)
                return typeof(TypeScriptFile);
            else if (type == eXrmToolkitFileType.TypeScriptIntellisense)
                return typeof(TypeScriptIntellisenseFile);
            else if (type == eXrmToolkitFileType.TypeScriptIntellisenseCommonFile)
                return typeof(TypeScriptIntellisenseCommonFile);
            else if (type == eXrmToolkitFileType.TypeScriptEnumIntellisenseFile)
                return typeof(TypeScriptEnumIntellisenseFile);
            else if (type == eXrmToolkitFileType.UserChart)
                return typeof(ApplicationObjects.UserChart);
            else if (type == eXrmToolkitFileType.XML)
                return typeof(XmlFile);
            else if (type == eXrmToolkitFileType.XSL)
                return typeof(XslFile);
            else if (type == eXrmToolkitFileType.PluginConfiguration)
                return typeof(PluginConfiguration);
            else if (type == eXrmToolkitFileType.ProxyBaseClassFile)
                return typeof(ProxyBaseClass);
            else if (type == eXrmToolkitFileType.PluginType)
                return typeof(PluginTypeFile);
            else if (type == eXrmToolkitFileType.Less)
                return typeof(LessFile);
            else if (type == eXrmToolkitFileType.Sass)
                return typeof(SassFile);
            else if (type == eXrmToolkitFileType.PluginTypeBaseClassFile)
                return typeof(BasePluginTypeFile);
            else if (type == eXrmToolkitFileType.EmailTemplate)
                return typeof(EmailTemplateFile);
            else if (type == eXrmToolkitFileType.WorkflowXaml)
                return typeof(WorkflowXamlFile);
            else if (type == eXrmToolkitFileType.CustomActionXaml)
                return typeof(CustomActionXamlFile);
            else if (type == eXrmToolkitFileType.EntityMetadata)
                return typeof(EntityMetadataFile);
            else if (type == eXrmToolkitFileType.Jsx)
                return typeof(JsxFile);
            else if (type == eXrmToolkitFileType.Tsx)
                return typeof(TsxFile);
            else if (type == eXrmToolkitFileType.SavedQuery)
                return typeof(ApplicationObjects.SavedQuery);
            else if (type == eXrmToolkitFileType.UserQuery)
                return typeof(ApplicationObjects.UserQuery);
            else if (type == eXrmToolkitFileType.SVG)
                return typeof(SvgFile);
            else if (type == eXrmToolkitFileType.Resx)
                return typeof(ResxFile);

            // Reached for any enum value without a branch above.
            throw new Exception("Please add the new file type '" + type.ToString() + "' to the 'GetObjectType' method");
        }

        /// <summary>
        /// Uses the object's runtime type, so the mapping depends on the concrete class. A null
        /// file throws when GetType is called.
        /// </summary>
        public static eXrmToolkitFileType GetXrmToolkitType(FileBase file)
        {
            return GetXrmToolkitType(file.GetType());
        }

        /// <summary>
        /// Compares types for exact equality, so a subclass of a listed class is not matched and
        /// yields Unknown. This overload falls back to Unknown, unlike the string overload, which
        /// falls back to All.
        /// </summary>
        public static eXrmToolkitFileType GetXrmToolkitType(Type fileType)
        {
            if (fileType == typeof(CodeFile))
                return eXrmToolkitFileType.CodeFile;
            else if (fileType == typeof(CSSFile))
                return eXrmToolkitFileType.CSS;
            else if (fileType == typeof(GifFile))
                return eXrmToolkitFileType.GIF;
            else if (fileType == typeof(HtmlFile))
                return eXrmToolkitFileType.HTML;
            else if (fileType == typeof(IcoFile))
                return eXrmToolkitFileType.ICO;
            else if (fileType == typeof(JavaScriptFile))
                return eXrmToolkitFileType.Javascript;
            else if (fileType == typeof(JavaScriptIntellisenseFile))
                return eXrmToolkitFileType.JavascriptIntellisense;
            else if (fileType == typeof(JavaScriptIntellisenseCommonFile))
                return eXrmToolkitFileType.JavaScriptIntellisenseCommonFile;
            else if (fileType == typeof(JpgFile))
                return eXrmToolkitFileType.JPG;
            else if (fileType == typeof(PngFile))
                return eXrmToolkitFileType.PNG;
            else if (fileType == typeof(ProxyFile))
                return eXrmToolkitFileType.ProxyClass;
            else if (fileType == typeof(ProxyBaseClass))
                return eXrmToolkitFileType.ProxyBaseClassFile;
            else if (fileType == typeof(EnumProxyFile))
                return eXrmToolkitFileType.EnumProxyClassFile;
            else if (fileType == typeof(ReportFile))
                return eXrmToolkitFileType.Report;
            else if (fileType == typeof(ServiceContextFile))
                return eXrmToolkitFileType.ServiceContextFile;
            else if (fileType == typeof(SitemapFile))
                return eXrmToolkitFileType.Sitemap;
            else if (fileType == typeof(SilverlightXap))
                return eXrmToolkitFileType.Silverlight;
            else if (fileType == typeof(ApplicationObjects.SystemChart))
                return eXrmToolkitFileType.SystemChart;
            else if (fileType == typeof(TypeScriptFile))
                return eXrmToolkitFileType.TypeScript;
            else if (fileType == typeof(TypeScriptIntellisenseFile))
                return eXrmToolkitFileType.TypeScriptIntellisense;
            else if (fileType == typeof(TypeScriptIntellisenseCommonFile))
                return eXrmToolkitFileType.TypeScriptIntellisenseCommonFile;
            else if (fileType == typeof(TypeScriptEnumIntellisenseFile))
                return eXrmToolkitFileType.TypeScriptEnumIntellisenseFile;
            else if (fileType == typeof(ApplicationObjects.UserChart))
                return eXrmToolkitFileType.UserChart;
            else if (fileType == typeof(XmlFile))
                return eXrmToolkitFileType.XML;
            else if (fileType == typeof(XslFile))
                return eXrmToolkitFileType.XSL;
            else if (fileType == typeof(PluginConfiguration))
                return eXrmToolkitFileType.PluginConfiguration;
            else if (fileType == typeof(PluginTypeFile))
                return eXrmToolkitFileType.PluginType;
            else if (fileType == typeof(OptionSetEnumsFile))
                return eXrmToolkitFileType.OptionSetEnums;
            else if (fileType == typeof(LessFile))
                return eXrmToolkitFileType.Less;
            else if (fileType == typeof(SassFile))
                return eXrmToolkitFileType.Sass;
            else if (fileType == typeof(BasePluginTypeFile))
                return eXrmToolkitFileType.PluginTypeBaseClassFile;
            else if (fileType == typeof(EmailTemplateFile))
                return eXrmToolkitFileType.EmailTemplate;
            else if (fileType == typeof(WorkflowXamlFile))
                return eXrmToolkitFileType.WorkflowXaml;
            else if (fileType == typeof(CustomActionXamlFile))
                return eXrmToolkitFileType.CustomActionXaml;
            else if (fileType == typeof(EntityMetadataFile))
                return eXrmToolkitFileType.EntityMetadata;
            else if (fileType == typeof(JsxFile))
                return eXrmToolkitFileType.Jsx;
            else if (fileType == typeof(TsxFile))
                return eXrmToolkitFileType.Tsx;
            else if (fileType == typeof(ApplicationObjects.SavedQuery))
                return eXrmToolkitFileType.SavedQuery;
            else if (fileType == typeof(ApplicationObjects.UserQuery))
                return eXrmToolkitFileType.UserQuery;
            else if (fileType == typeof(SvgFile))
                return eXrmToolkitFileType.SVG;
            else if (fileType == typeof(ResxFile))
                return eXrmToolkitFileType.Resx;

            return eXrmToolkitFileType.Unknown;
        }

        /// <summary>
        /// Builds the local file name for a record name. Forward slashes become folders, proxy
        /// names are flattened into a single segment, and invalid characters become spaces. The
        /// type's extension is added when the name lacks a valid CRM extension, and leading '@' and
        /// all brackets are removed. For example, "new_/scripts/form.js" for a JavaScript file
        /// becomes "new_\scripts\form.js".
        /// </summary>
        public static string GetNameForFile(FileBase file, string name)
        {
            AssemblyLogger.LogDebug("GetNameForFile called");
            AssemblyLogger.LogDebug(string.Format("file: {0} - {1}", file?.CrmId, file?.Name));
            AssemblyLogger.LogDebug("name: $" + name);
            string fileName = name;

            // Replace forward slash with back slash first
            fileName = fileName.Replace("/", "\\");

            // Check if this is a proxy class
            if (file is ProxyFile)
            {
                // Folder separators turn into underscores for proxy classes, so "Account\Contact"
                // becomes "Account_Contact" and the name has no folder part.
                fileName = fileName.Replace("\\", "_");
            }

            AssemblyLogger.LogDebug("Removing any invalid characters");

            // Remove any invalid characters.
            foreach (var invalidCharacter in Path.GetInvalidFileNameChars())
            {
                // The backslash is kept so that the folder structure from the name survives, and
                // the forward slash has already been converted.
                if (invalidCharacter.ToString() != "\\")
                {
                    // Invalid characters become spaces, as in GetValidPath, so "a:b" becomes "a
                    // b".
                    fileName = fileName.Replace(invalidCharacter.ToString(), " ");
                }
            }

            // Remove all additional '__' occurences
            AssemblyLogger.LogDebug("Removing any '__'");

            // Repeated until no "__" remains, because a single Replace on "___" turns the first
            // pair into "_" and leaves "__".
            while (fileName.Contains("__"))
            {
                fileName = fileName.Replace("__", "_");
            }

            // The extension is worked out before it is known whether it is needed, so a type
            // without a GetExtension entry, such as CodeFile, throws here even when the name
            // already ends in a valid extension.
            string fileExtension = "";

            AssemblyLogger.LogDebug("Determining the file extension for the file");
            if (file is ProxyFile)
            {
                // Determine the programming language
                fileExtension = ((ProxyFile)file).ProgrammingLanguage.GetFileExtension();
            }
            else
            {
                // Other files map their runtime class to a type and then to its source extension,
                // for example ".crmsitemap" for a sitemap.
                fileExtension = FileHelper.GetExtension(GetXrmToolkitType(file.GetType()));
            }

            // Ensure it's not simply an extension, i.e.: '.crmsitemap'
            AssemblyLogger.LogDebug("IsValidFileType");
            // Only the extension is checked against ValidFileExtensionsForCRM. "Sitemap" gains
            // ".crmsitemap", while "x.crmsitemap" is left alone.
            if (!IsValidFileType(fileName))
            {
                fileName += fileExtension;
            }

            // Remove any '@'
            AssemblyLogger.LogDebug("Removing'@'");
            // Removes any number of leading '@' characters, so "@@a.js" becomes "a.js". '@'
            // characters later in the name stay.
            while (fileName.StartsWith("@"))
            {
                fileName = fileName.Substring(1);
            }

            // Remove any occurences of '[' or ']'
            AssemblyLogger.LogDebug("Removing other invalid chars");
            if (!string.IsNullOrEmpty(fileName))
            {
                // Square brackets are deleted outright, not replaced with spaces, so "a[1].js"
                // becomes "a1.js".
                fileName = fileName.Replace("[", "").Replace("]", "");
            }

            AssemblyLogger.LogDebug("fileName: " + fileName);

            return fileName;
        }

        /// <summary>
        /// Gives the extension local source files use for each type. Several types share an
        /// extension: three JavaScript kinds use ".js" and three TypeScript declaration kinds use
        /// ".d.ts". Types not listed throw NotSupportedException.
        /// </summary>
        public static string GetExtension(eXrmToolkitFileType Type)
        {
            switch (Type)
            {
                case eXrmToolkitFileType.CSS:
                    return ".css";

                case eXrmToolkitFileType.GIF:
                    return ".gif";

                case eXrmToolkitFileType.HTML:
                    return ".html";

                case eXrmToolkitFileType.ICO:
                    return ".ico";

                case eXrmToolkitFileType.Javascript:
                case eXrmToolkitFileType.JavascriptIntellisense:
                case eXrmToolkitFileType.JavaScriptIntellisenseCommonFile:
                    // All three JavaScript kinds share ".js", so the extension alone cannot tell
                    // them apart when reading it back.
                    return ".js";

                case eXrmToolkitFileType.TypeScript:
                    return ".ts";

                case eXrmToolkitFileType.TypeScriptIntellisense:
                case eXrmToolkitFileType.TypeScriptIntellisenseCommonFile:
                case eXrmToolkitFileType.TypeScriptEnumIntellisenseFile:

                    // Path.GetExtension on "x.d.ts" returns ".ts", so reading this extension back
                    // through GetXrmToolkitType gives TypeScript, not a declaration type.
                    return ".d.ts";

                case eXrmToolkitFileType.JPG:
                    return ".jpg";

                case eXrmToolkitFileType.CustomAssembly:
                    // Used by GetSuggestedXrmAssemblyRelativeFilePath for assembly configuration
                    // files.
                    return ".xrmassembly";

                case eXrmToolkitFileType.PNG:
                    return ".png";

                case eXrmToolkitFileType.Report:
                    return ".rdl";

                case eXrmToolkitFileType.Silverlight:
                    return ".xap";

                case eXrmToolkitFileType.Sitemap:
                    return ".crmsitemap";

                case eXrmToolkitFileType.XML:
                    return ".xml";

                case eXrmToolkitFileType.XSL:
                    return ".xsl";

                case eXrmToolkitFileType.UserChart:
                    return ".crmuserchart";

                case eXrmToolkitFileType.SystemChart:
                    return ".crmsystemchart";

                case eXrmToolkitFileType.PluginConfiguration:
                    return ".pluginconfig";

                case eXrmToolkitFileType.Less:
                    return ".less";

                case eXrmToolkitFileType.Sass:
                    return ".scss";

                case eXrmToolkitFileType.EmailTemplate:
                    return ".emailtemplate";

                case eXrmToolkitFileType.WorkflowXaml:
                    return ".workflow";

                case eXrmToolkitFileType.CustomActionXaml:
                    return ".customaction";

                case eXrmToolkitFileType.EntityMetadata:
                    return ".entitymeta";

                case eXrmToolkitFileType.Jsx:
                    return ".jsx";

                case eXrmToolkitFileType.Tsx:
                    return ".tsx";

                case eXrmToolkitFileType.UserQuery:
                    return ".userquery";

                case eXrmToolkitFileType.SavedQuery:
                    return ".savedquery";

                case eXrmToolkitFileType.SVG:
                    return ".svg";

                case eXrmToolkitFileType.Resx:
                    return ".resx";
            }

            // Reached for every type without a case, for example CodeFile, ProxyClass or All.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Gives the extension of the file actually deployed. Less and Sass deploy as ".css", and
        /// TypeScript, JSX, TSX and all script intellisense kinds deploy as ".js". Unlisted types
        /// throw NotSupportedException.
        /// </summary>
        public static string GetOutputTypeExtension(eXrmToolkitFileType Type, string fileName)
        {
            switch (Type)
            {
                case eXrmToolkitFileType.CSS:
                case eXrmToolkitFileType.Less:
                case eXrmToolkitFileType.Sass:
                    // Stylesheets compiled from Less or Sass are deployed as plain CSS.
                    return ".css";

                case eXrmToolkitFileType.GIF:
                    return ".gif";

                case eXrmToolkitFileType.HTML:
                    // Check what extension is currently being used
                    var extension = Path.GetExtension(fileName)?.ToLowerInvariant();
                    // An existing ".htm" file, in any case, keeps ".htm", and everything else
                    // becomes ".html". A null fileName gives a null extension and therefore
                    // ".html".
                    if (extension == ".htm")
                        return extension;
                    return ".html";

                case eXrmToolkitFileType.ICO:
                    return ".ico";

                case eXrmToolkitFileType.Javascript:
                case eXrmToolkitFileType.JavascriptIntellisense:
                case eXrmToolkitFileType.TypeScript:
                case eXrmToolkitFileType.TypeScriptIntellisense:
                case eXrmToolkitFileType.JavaScriptIntellisenseCommonFile:
                case eXrmToolkitFileType.TypeScriptIntellisenseCommonFile:
                case eXrmToolkitFileType.Jsx:
                case eXrmToolkitFileType.Tsx:
                case eXrmToolkitFileType.TypeScriptEnumIntellisenseFile:

                    // Every script-like source deploys under ".js", so "a.tsx" pairs with "a.js".
                    return ".js";

                case eXrmToolkitFileType.JPG:
                    return ".jpg";

                case eXrmToolkitFileType.CustomAssembly:
                    return ".xrmassembly";

                case eXrmToolkitFileType.PNG:
                    return ".png";

                case eXrmToolkitFileType.Report:
                    return ".rdl";

                case eXrmToolkitFileType.Silverlight:
                    return ".xap";

                case eXrmToolkitFileType.Sitemap:
                    return ".crmsitemap";

                case eXrmToolkitFileType.XML:
                    return ".xml";

                case eXrmToolkitFileType.XSL:
                    return ".xsl";

                case eXrmToolkitFileType.UserChart:
                    return ".crmuserchart";

                case eXrmToolkitFileType.SystemChart:
                    return ".crmsystemchart";

                case eXrmToolkitFileType.PluginConfiguration:
                    return ".pluginconfig";

                case eXrmToolkitFileType.EmailTemplate:
                    return ".emailtemplate";

                case eXrmToolkitFileType.WorkflowXaml:
                    return ".workflow";

                case eXrmToolkitFileType.CustomActionXaml:
                    return ".customaction";

                case eXrmToolkitFileType.EntityMetadata:
                    return ".entitymeta";

                case eXrmToolkitFileType.SavedQuery:
                    return ".savedquery";

                case eXrmToolkitFileType.UserQuery:
                    return ".userquery";

                case eXrmToolkitFileType.SVG:
                    return ".svg";

                case eXrmToolkitFileType.Resx:
                    return ".resx";
            }

            // Thrown for any type without a case above.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Maps a file name's extension, ignoring case, to a type. A null or empty name, a name
        /// without an extension, or an unrecognised extension all give All. Both ".htm" and ".html"
        /// give HTML, and both ".xsl" and ".xslt" give XSL.
        /// </summary>
        public static eXrmToolkitFileType GetXrmToolkitType(string fileName)
        {
            if (string.IsNullOrEmpty(fileName))
                return eXrmToolkitFileType.All;

            // Path.GetExtension returns only the last extension, so "types.d.ts" maps to
            // TypeScript.
            switch (Path.GetExtension(fileName).ToLower())
            {
                case ".htm":
                case ".html":
                    return eXrmToolkitFileType.HTML;

                case ".css":
                    return eXrmToolkitFileType.CSS;

                case ".js":
                    return eXrmToolkitFileType.Javascript;

                case ".ts":
                    return eXrmToolkitFileType.TypeScript;

                case ".xml":
                    return eXrmToolkitFileType.XML;

                case ".jpg":
                    return eXrmToolkitFileType.JPG;

                case ".png":
                    return eXrmToolkitFileType.PNG;

                case ".gif":
                    return eXrmToolkitFileType.GIF;

                case ".xap":
                    return eXrmToolkitFileType.Silverlight;

                case ".xsl":
                case ".xslt":
                    return eXrmToolkitFileType.XSL;

                case ".ico":
                    return eXrmToolkitFileType.ICO;

                case ".rdl":
                    return eXrmToolkitFileType.Report;

                case ".crmsitemap":
                    return eXrmToolkitFileType.Sitemap;

                case ".crmuserchart":
                    return eXrmToolkitFileType.UserChart;

                case ".crmsystemchart":
                    return eXrmToolkitFileType.SystemChart;

                case ".pluginconfig":
                    return eXrmToolkitFileType.PluginConfiguration;

                case ".less":
                    return eXrmToolkitFileType.Less;

                case ".scss":
                    return eXrmToolkitFileType.Sass;

                case ".emailtemplate":
                    return eXrmToolkitFileType.EmailTemplate;

                case ".workflow":
                    return eXrmToolkitFileType.WorkflowXaml;

                case ".customaction":
                    return eXrmToolkitFileType.CustomActionXaml;

                case ".entitymeta":
                    return eXrmToolkitFileType.EntityMetadata;

                case ".jsx":
                    return eXrmToolkitFileType.Jsx;

                case ".tsx":
                    return eXrmToolkitFileType.Tsx;

                case ".savedquery":
                    return eXrmToolkitFileType.SavedQuery;

                case ".userquery":
                    return eXrmToolkitFileType.UserQuery;

                case ".svg":
                    return eXrmToolkitFileType.SVG;

                case ".resx":
                    return eXrmToolkitFileType.Resx;
            }

            // Unrecognised extensions give All rather than Unknown, which is what the Type
            // overload returns.
            return eXrmToolkitFileType.All;
        }

        /// <summary>
        /// Lower-case entity logical names. List.Contains compares with case, so lookups must use
        /// lower-case names. This is a public mutable field shared by all callers.
        /// </summary>
        public static List<string> ValidReportRelatedEntities = new List<string>
        {
            "account",
            "activitypointer",
            "appointment",
            "kbarticle",
            "campaignactivity",
            "campaignresponse",
            "campaign",
            "incident",
            "competitor",
            "contact",
            "contract",
            "email",
            "fax",
            "filter",
            "invoice",
            "lead",
            "letter",
            "list",
            "opportunity",
            "salesorder",
            "phonecall",
            "postconfiguration",
            "postconfigurationrule",
            "product",
            "profilealbum",
            "quote",
            "salesliterature",
            "serviceappointment",
            "task",
            "systemuser",
            "wallview",
        };

        /// <summary>
        /// Extensions with a leading dot, all lower case. IsValidFileType lower-cases the extension
        /// before calling Contains, so new entries must stay lower case. GetNameForFile uses this
        /// list to decide whether to append an extension.
        /// </summary>
        public static List<string> ValidFileExtensionsForCRM = new List<string>
        {
            ".js",
            ".ts",
            ".xml",
            ".html",
            ".htm",
            ".css",
            ".xsl",
            ".xslt",
            ".rdl",
            ".jpg",
            ".jpeg",
            ".gif",
            ".ico",
            ".png",
            ".svg",
            ".crmsitemap",
            ".crmuserchart",
            ".crmsystemchart",
            ".pluginconfig",
            ".less",
            ".scss",
            ".xap",
            ".emailtemplate",
            ".workflow",
            ".customaction",
            ".entitymeta",
            ".jsx",
            ".tsx",
            ".savedquery",
            ".userquery",
            ".resx",
        };

        /// <summary>
        /// File types listed for publishing. Declaration and intellisense kinds, code files and
        /// proxy classes are not in it.
        /// </summary>
        public static List<eXrmToolkitFileType> ValidFileTypesForPublishing = new List<eXrmToolkitFileType>
        {
            eXrmToolkitFileType.CSS,
            eXrmToolkitFileType.GIF,
            eXrmToolkitFileType.HTML,
            eXrmToolkitFileType.ICO,
            eXrmToolkitFileType.Javascript,
            eXrmToolkitFileType.JPG,
            eXrmToolkitFileType.PNG,
            eXrmToolkitFileType.Report,
            eXrmToolkitFileType.Silverlight,
            eXrmToolkitFileType.Sitemap,
            eXrmToolkitFileType.SystemChart,
            eXrmToolkitFileType.TypeScript,
            eXrmToolkitFileType.UserChart,
            eXrmToolkitFileType.XML,
            eXrmToolkitFileType.XSL,
            eXrmToolkitFileType.Less,
            eXrmToolkitFileType.Sass,
            eXrmToolkitFileType.EmailTemplate,
            eXrmToolkitFileType.WorkflowXaml,
            eXrmToolkitFileType.CustomActionXaml,
            eXrmToolkitFileType.EntityMetadata,
            eXrmToolkitFileType.Jsx,
            eXrmToolkitFileType.Tsx,
            eXrmToolkitFileType.SavedQuery,
            eXrmToolkitFileType.SVG,
            eXrmToolkitFileType.Resx
        };

        /// <summary>
        /// File types listed for downloading, including generated code, intellisense and proxy
        /// kinds that are absent from the publishing list.
        /// </summary>
        public static List<eXrmToolkitFileType> ValidFileTypesToDownload = new List<eXrmToolkitFileType>
        {
            eXrmToolkitFileType.ProxyBaseClassFile,
            eXrmToolkitFileType.EnumProxyClassFile,
            eXrmToolkitFileType.CodeFile,
            eXrmToolkitFileType.CSS,
            eXrmToolkitFileType.GIF,
            eXrmToolkitFileType.HTML,
            eXrmToolkitFileType.ICO,
            eXrmToolkitFileType.Javascript,
            eXrmToolkitFileType.JavascriptIntellisense,
            eXrmToolkitFileType.JavaScriptIntellisenseCommonFile,
            eXrmToolkitFileType.JPG,
            eXrmToolkitFileType.PNG,
            eXrmToolkitFileType.ProxyClass,
            eXrmToolkitFileType.Report,
            eXrmToolkitFileType.ServiceContextFile,
            eXrmToolkitFileType.Sitemap,
            eXrmToolkitFileType.Silverlight,
            eXrmToolkitFileType.SystemChart,
            eXrmToolkitFileType.TypeScriptIntellisense,
            eXrmToolkitFileType.TypeScriptIntellisenseCommonFile,
            eXrmToolkitFileType.TypeScriptEnumIntellisenseFile,
            eXrmToolkitFileType.UserChart,
            eXrmToolkitFileType.XML,
            eXrmToolkitFileType.XSL,
            eXrmToolkitFileType.PluginConfiguration,
            eXrmToolkitFileType.OptionSetEnums,
            eXrmToolkitFileType.PluginTypeBaseClassFile,
            eXrmToolkitFileType.EmailTemplate,
            eXrmToolkitFileType.WorkflowXaml,
            eXrmToolkitFileType.CustomActionXaml,
            eXrmToolkitFileType.EntityMetadata,
            eXrmToolkitFileType.Jsx,
            eXrmToolkitFileType.Tsx,
            eXrmToolkitFileType.SavedQuery,
            eXrmToolkitFileType.UserQuery,
            eXrmToolkitFileType.SVG,
            eXrmToolkitFileType.Resx,
        };

        /// <summary>
        /// Lower-case attribute logical names for plug-in assembly records.
        /// </summary>
        public static List<string> PluginAssemblyProperties = new List<string>
        {
            "createdon",
            "culture",
            "description",
            "isolationmode",
            "modifiedon",
            "name",
            "path",
            "sourcetype",
            "version",
            "publickeytoken",
            "customizationlevel",
        };

        /// <summary>
        /// Lower-case attribute logical names for plug-in step records, including the lookups to
        /// the message, filter and secure configuration records.
        /// </summary>
        public static List<string> PluginStepProperties = new List<string>
        {
            "name",
            "configuration",
            "sdkmessageprocessingstepsecureconfigid",
            "description",
            "mode",
            "rank",
            "impersonatinguserid",
            "stage",
            "supporteddeployment",
            "asyncautodelete",
            "sdkmessageid",
            "sdkmessagefilterid",
            "filteringattributes",
            "statecode",
            "statuscode",
            "eventhandler",
        };

        /// <summary>
        /// Attribute types, from the SDK metadata enumeration, that this list admits as filtering
        /// attributes.
        /// </summary>
        public static List<AttributeTypeCode> ValidFilteringAttributeTypes = new List<AttributeTypeCode>
        {
            AttributeTypeCode.Boolean,
            AttributeTypeCode.Customer,
            AttributeTypeCode.DateTime,
            AttributeTypeCode.Decimal,
            AttributeTypeCode.Double,
            AttributeTypeCode.Integer,
            AttributeTypeCode.Lookup,
            AttributeTypeCode.Memo,
            AttributeTypeCode.Money,
            AttributeTypeCode.Owner,
            AttributeTypeCode.PartyList,
            AttributeTypeCode.Picklist,
            AttributeTypeCode.State,
            AttributeTypeCode.Status,
            AttributeTypeCode.String,
        };

        /// <summary>
        /// Checks only the last extension against ValidFileExtensionsForCRM, ignoring case. "a.JS"
        /// gives true, and "sitemap" with no extension gives false. Path.GetExtension returns null
        /// for a null name, so ToLowerInvariant then throws.
        /// </summary>
        public static bool IsValidFileType(string name)
        {
            string fileExtension = Path.GetExtension(name);
            return ValidFileExtensionsForCRM.Contains(fileExtension.ToLowerInvariant());
        }

        /// <summary>
        /// Reads the whole XAP and returns it as base64. File.ReadAllBytes throws if the path does
        /// not exist.
        /// </summary>
        public static string GetSilverlightXAPContentForCRM(string xapFilePath)
        {
            return Convert.ToBase64String(File.ReadAllBytes(xapFilePath));
        }

        /// <summary>
        /// Returns the content to upload for a project file. Binary types are returned as base64.
        /// Compiled text types may first run their Gulp task or switch to a ".min" copy, and their
        /// output file is then read. Other text types are read as is, and entity metadata is read
        /// from the first entry of a zip. FileName holds the path read; when the source file is
        /// missing, Content is never set.
        /// </summary>
        public async static Task<FileContent> GetFileContentAsync(UserSettings userSettings, FileController fileController, FileBase file, List<string> gulpTasksPerformed, IProgress<ProgressData> progress, string configuration)
        {
            // The type comes from the file object's runtime class, not from its extension.
            eXrmToolkitFileType fileType = GetXrmToolkitType(file);
            string filePath = fileController.GetFilePath(file);

            // For reports, a built copy in "bin\<configuration>" under the project folder is used
            // when one exists, for example "C:\proj\bin\Release\r.rdl".
            if (fileType == eXrmToolkitFileType.Report)
            {
                var localFileName = Path.GetFileName(filePath);
                var directoryPath = fileController.GetProjectDirectoryPath(file.Project);
                if (File.Exists(Path.Combine(directoryPath, "bin", configuration, localFileName)))
                    filePath = Path.Combine(directoryPath, "bin", configuration, localFileName);
            }

            // FileName starts as the source path and is replaced later for compiled text types
            // that read their output file.
            FileContent fileContent = new FileContent
            {
                FileName = filePath
            };

            // Unsupported types reach the NotSupportedException only when the file exists, so a
            // missing file of any type returns without throwing.
            if (File.Exists(filePath))
            {
                switch (fileType)
                {
                    case eXrmToolkitFileType.PNG:
                    case eXrmToolkitFileType.JPG:
                    case eXrmToolkitFileType.GIF:
                    case eXrmToolkitFileType.Silverlight:
                    case eXrmToolkitFileType.ICO:
                    case eXrmToolkitFileType.SVG:

                        // Binary formats are sent as base64 of their raw bytes.
                        fileContent.Content = Convert.ToBase64String(File.ReadAllBytes(filePath));

                        break;

                    case eXrmToolkitFileType.HTML:
                    case eXrmToolkitFileType.CSS:
                    case eXrmToolkitFileType.Javascript:
                    case eXrmToolkitFileType.XML:
                    case eXrmToolkitFileType.TypeScript:
                    case eXrmToolkitFileType.Less:
                    case eXrmToolkitFileType.Sass:
                    case eXrmToolkitFileType.Jsx:
                    case eXrmToolkitFileType.Tsx:

                        // Every file whose type reaches this branch must implement IGulpable,
                        // because the result of the "as" cast is used without a null check.
                        IGulpable gulpableFile = file as IGulpable;
                        string outputFilePath = gulpableFile.GulpOutputFile;

                        // If an output file was not specified then we use the same name as the one being deployed but we need to change the extension if the fileExtension changes.
                        if (string.IsNullOrWhiteSpace(outputFilePath))
                        {
                            var extension = Path.GetExtension(filePath);
                            // Without a configured output file, the source path's extension is
                            // swapped for the output extension. "C:\p\a.ts" becomes "C:\p\a.js"
                            // and "s.less" becomes "s.css", while "a.css" stays the same.
                            outputFilePath = filePath.Substring(0, filePath.Length - extension.Length) + GetOutputTypeExtension(fileType, filePath);
                        }

                        // Check whether the path is relative or full
                        outputFilePath = GetPathFromRelativePath(Path.GetDirectoryName(filePath), outputFilePath);

                        // Runs the task when one is named and it has not yet run in this batch, or
                        // when the file forces it. With a null gulpTasksPerformed, Contains yields
                        // null, "?? false" turns that into false, and the task runs for every
                        // file.
                        if (!string.IsNullOrWhiteSpace(gulpableFile.GulpTaskName) &&
                            (!(gulpTasksPerformed?.Contains(gulpableFile.GulpTaskName) ?? false) ||
                            gulpableFile.ForceExecutionOfGulpTaskOnBulkUpdate))
                        {
                            // Progress reporting is optional, and a null progress simply skips it.
                            progress?.Report(new ProgressData { Descrption = "Performing the Gulp task: '" + gulpableFile.GulpTaskName + "'" });

                            // The task is awaited, so its output should be written before the
                            // freshness check below.
                            await GulpHelper.ExecuteGulpCommandLineAsync(userSettings, fileController, file.Project.CrmOrganization, file.Project, gulpableFile.GulpTaskName, filePath, configuration);

                            // Records the task so that later files in the same batch that share it
                            // skip running it again.
                            gulpTasksPerformed?.Add(gulpableFile.GulpTaskName);
                        }
                        else if (file is MinifiableWebResourceBase && (file as MinifiableWebResourceBase).MinifyMode != eMinifyMode.Never)
                        {
                            // .css, .js
                            var mwrb = file as MinifiableWebResourceBase;
                            // Minified output is used when MinifyMode is Always, or when it is
                            // ReleaseOnly and the configuration equals "RELEASE" ignoring case. A
                            // null configuration never counts as release. This branch is skipped
                            // whenever a Gulp task ran.
                            if (mwrb.MinifyMode == eMinifyMode.Always ||
                                (mwrb.MinifyMode == eMinifyMode.ReleaseOnly && configuration?.ToUpperInvariant() == "RELEASE"))
                            {
                                // "C:\p\a.js" maps to "C:\p\a.min.js". Nothing is minified here;
                                // the ".min" file is only used if it already exists.
                                var extension = Path.GetExtension(outputFilePath);
                                // Add on the '.min' to the extension
                                var minifiedFilePath = outputFilePath.Substring(0, outputFilePath.Length - extension.Length) + ".min" + extension;

                                if (File.Exists(minifiedFilePath))
                                {
                                    // Falls back to the unminified output when the ".min" file is
                                    // absent.
                                    outputFilePath = minifiedFilePath;
                                }
                            }
                        }

                        // Read the file from disk but check that we have the latest file written to disk.
                        if (File.Exists(outputFilePath))
                        {
                            // The source's write time is the reference point. The output must be
                            // at least as new as the source before it is read.
                            var fileInfo = new FileInfo(filePath);
                            var localFileWriteTime = fileInfo.LastWriteTime;

                            var outputFileInfo = new FileInfo(outputFilePath);
                            var outputFileWriteTime = outputFileInfo.LastWriteTime;

                            // Allows at most nine waits of 250 ms, about 2.25 seconds in total.
                            // Passes with count 0 through 8 sleep while the output is still older
                            // than the source.
                            var count = 0;
                            // If the output is already up to date, no wait happens. After nine
                            // waits, the output is read even if it is still older.
                            while (count <= 8 && outputFileWriteTime < localFileWriteTime)
                            {
                                count++;
                                // Thread.Sleep blocks the current thread for each wait.
                                Thread.Sleep(250);
                                // A new FileInfo is created each time so that the write time is
                                // read fresh from disk.
                                outputFileWriteTime = new FileInfo(outputFilePath).LastWriteTime;
                            }

                            // Set the FileName in the Return Data
                            fileContent.FileName = outputFilePath;

                            // Set the Content in the Return Data
                            fileContent.Content = File.ReadAllText(outputFilePath);
                        }
                        else
                        {
                            // The message names the source file. When the output path differs from
                            // the source, ignoring case, it names the full output path instead.
                            var additionalInfo = "The file '" + Path.GetFileName(filePath) + "' was not found.";
                            if (filePath.ToLowerInvariant() != outputFilePath.ToLowerInvariant())
                            {
                                additionalInfo = "The file '" + outputFilePath + "' was not found.";
                            }
                            // The exception propagates to the caller; no partial content is
                            // returned.
                            throw new Exception(additionalInfo);
                        }
                        break;

                    case eXrmToolkitFileType.XSL:
                    case eXrmToolkitFileType.Sitemap:
                    case eXrmToolkitFileType.Report:
                    case eXrmToolkitFileType.UserChart:
                    case eXrmToolkitFileType.SystemChart:
                    case eXrmToolkitFileType.JavascriptIntellisense:
                    case eXrmToolkitFileType.ProxyClass:
                    case eXrmToolkitFileType.TypeScriptIntellisense:
                    case eXrmToolkitFileType.ProxyBaseClassFile:
                    case eXrmToolkitFileType.JavaScriptIntellisenseCommonFile:
                    case eXrmToolkitFileType.TypeScriptIntellisenseCommonFile:
                    case eXrmToolkitFileType.PluginConfiguration:
                    case eXrmToolkitFileType.PluginTypeBaseClassFile:
                    case eXrmToolkitFileType.EmailTemplate:
                    case eXrmToolkitFileType.WorkflowXaml:
                    case eXrmToolkitFileType.CustomActionXaml:
                    case eXrmToolkitFileType.SavedQuery:
                    case eXrmToolkitFileType.UserQuery:
                    case eXrmToolkitFileType.Resx:

                        // These types are returned as plain text. ConvertFileContentToCrmContent
                        // base64-encodes only some of them, so the others are sent as text.
                        fileContent.Content = File.ReadAllText(filePath);

                        break;

                    case eXrmToolkitFileType.EntityMetadata:

                        // Read the first file out of the zip archive
                        using (ZipArchive archive = ZipArchive.Read(filePath))
                        {
                            // Only the first entry of the archive is read. An archive with no
                            // entries makes FirstOrDefault return null, and the Extract call then
                            // throws.
                            using (var memoryStream = new MemoryStream())
                            {
                                // Extract the first file from the zip
                                archive.FirstOrDefault().Extract(memoryStream);
                                // Extraction leaves the stream at its end, so it is moved back to
                                // the start before reading.
                                memoryStream.Position = 0;

                                // Read the contents to a stream
                                using (var streamReader = new StreamReader(memoryStream))
                                {
                                    // The stream is read as text using StreamReader's default
                                    // encoding detection.
                                    fileContent.Content = streamReader.ReadToEnd();
                                }
                            }
                        }

                        break;

                    default:

                        // Reached only for an existing file whose type has no case above, for
                        // example CodeFile.
                        throw new NotSupportedException();
                }
            }

            return fileContent;
        }

        /// <summary>
        /// Base64-encodes the UTF-8 bytes of text web-resource types, so "hi" becomes "aGk=". Any
        /// other type, including binaries that GetFileContentAsync already returned as base64, is
        /// returned unchanged. Null or empty content is also returned unchanged.
        /// </summary>
        public static string ConvertFileContentToCrmContent(eXrmToolkitFileType fileType, string content)
        {
            string retVal = content;

            switch (fileType)
            {
                case eXrmToolkitFileType.HTML:
                case eXrmToolkitFileType.CSS:
                case eXrmToolkitFileType.Javascript:
                case eXrmToolkitFileType.XML:
                case eXrmToolkitFileType.XSL:
                case eXrmToolkitFileType.TypeScript:
                case eXrmToolkitFileType.Less:
                case eXrmToolkitFileType.Sass:
                case eXrmToolkitFileType.Jsx:
                case eXrmToolkitFileType.Tsx:
                case eXrmToolkitFileType.Resx:

                    // An empty string stays empty instead of being encoded.
                    if (!string.IsNullOrEmpty(retVal))
                        retVal = Convert.ToBase64String(Encoding.UTF8.GetBytes(content));

                    break;
            }

            return retVal;
        }

        /// <summary>
        /// Turns a downloaded record into the text saved locally. The branch is chosen by the
        /// record's runtime type in a fixed order. Charts, views, email templates and processes are
        /// wrapped in small XML documents, text web resources are decoded from base64, and other
        /// web resources and assemblies keep their base64 text. Types not handled, including
        /// processes whose category is neither Workflow nor Action, throw NotSupportedException.
        /// </summary>
        public static string GetFileContent(BaseProxyClass proxy, UserSettings settings)
        {
            // Report
            if (proxy is Report)
            {
                var report = proxy as Report;
                // BodyText2 holds the report definition XML, which is edited below when a query
                // structure is present.
                string reportContent = report.BodyText2;

                // Check if there are any expression values set
                // Are there any queries which are expressions based?
                if (!string.IsNullOrEmpty(report.QueryInfoStructure))
                {
                    // QueryInfoStructure lists each dataset's literal command text. Its elements
                    // are matched without a namespace.
                    var reportQueryStructure = XElement.Parse(report.QueryInfoStructure);
                    // Only DataSet and CommandText elements in this report-definition namespace
                    // are matched in the body. Reports using another schema namespace pass through
                    // unchanged.
                    XNamespace wNamespace = @"http://schemas.microsoft.com/sqlserver/reporting/2008/01/reportdefinition";
                    var reportXml = XDocument.Parse(reportContent);
                    // ToList takes a snapshot of the datasets before their command texts are
                    // rewritten.
                    foreach (var dataset in reportXml.Descendants(wNamespace + "DataSet").Select(Element => Element).ToList())
                    {
                        // Check if this datasets command text is an expression
                        var commandText = dataset.Descendants(wNamespace + "CommandText").Select(Element => Element).FirstOrDefault();
                        // A CommandText starting with "=" is an expression. It is replaced with
                        // the CommandText stored for the dataset of the same Name in
                        // QueryInfoStructure, so a "=..." query in dataset "DS1" becomes the
                        // literal query listed for "DS1".
                        if (commandText != null && commandText.Value.StartsWith("="))
                        {
                            commandText.Value = reportQueryStructure
                                .Descendants("DataSet")
                                .Where(Element => Element.Attribute("Name").Value == dataset.Attribute("Name").Value)
                                .Select(Element => Element.Descendants("CommandText").FirstOrDefault().Value).FirstOrDefault();
                        }
                    }

                    // The report is serialised again, so its formatting can differ from BodyText2
                    // even when only the command texts changed.
                    reportContent = reportXml.ToString();
                }

                return reportContent;
            }
            // Sitemap
            else if (proxy is SiteMap)
            {
                var sitemap = proxy as SiteMap;

                // Sitemaps are saved as their stored XML without reformatting.
                return sitemap.SiteMapXml;
            }
            // UserChart | SystemChart
            else if (proxy is ProxyClasses.UserChart || proxy is ProxyClasses.SystemChart)
            {
                // Builds a fixed-order visualization document with the id in braces, name,
                // description, entity type code, the two description XML blocks and a lower-case
                // isdefault flag. Both description attributes must hold well-formed XML, because
                // they are parsed into elements.
                XDocument visualisationXml = new XDocument();
                XElement visualizationElement = new XElement("visualization");
                visualisationXml.Add(visualizationElement);

                // Add the visualizationid
                visualizationElement.Add(new XElement("visualizationid", "{" + proxy.Id.ToString() + "}"));

                // Add the Name
                visualizationElement.Add(new XElement("name", proxy.GetAttributeValue<string>("name")));

                // Add the Description
                visualizationElement.Add(new XElement("description", proxy.GetAttributeValue<string>("description")));

                // Add the primaryEntityTypeCode
                visualizationElement.Add(new XElement("primaryentitytypecode", proxy.GetAttributeValue<string>("primaryentitytypecode")));

                // Add the datadescription
                visualizationElement.Add(new XElement("datadescription", XDocument.Parse(proxy.GetAttributeValue<string>("datadescription")).Root));

                // Add the presentationdescription
                visualizationElement.Add(new XElement("presentationdescription", XDocument.Parse(proxy.GetAttributeValue<string>("presentationdescription")).Root));

                // Add the isDefault
                visualizationElement.Add(new XElement("isdefault", proxy.GetAttributeValue<bool>("isdefault").ToString().ToLower()));

                // Serialised with XDocument's default indentation.
                return visualisationXml.ToString();
            }
            // Saved View
            else if (proxy is SavedView || proxy is View)
            {
                // Wraps the view's fetchxml and layoutxml under a "view" root. Non-blank values
                // are parsed into child elements, and blank or missing values give empty elements.
                XDocument viewXml = new XDocument();
                XElement viewElement = new XElement("view");
                viewXml.Add(viewElement);

                // Add the fetchxml into a nicely formatted Fetch Xml element
                var fetchXml = proxy.GetAttributeValue<string>("fetchxml");
                if (!string.IsNullOrWhiteSpace(fetchXml))
                    viewElement.Add(new XElement("fetchxml", XElement.Parse(fetchXml)));
                else
                    viewElement.Add(new XElement("fetchxml", fetchXml));

                // Add the layoutxml into a nicely formatted Grid Xml element
                var gridXml = proxy.GetAttributeValue<string>("layoutxml");
                if (!string.IsNullOrWhiteSpace(gridXml))
                    viewElement.Add(new XElement("layoutxml", XElement.Parse(gridXml)));
                else
                    viewElement.Add(new XElement("layoutxml", gridXml));
                // Returned as an indented XML string.
                return viewXml.ToString();
            }
            // Form
            else if (proxy is SystemForm)
            {
                var form = proxy as SystemForm;
                // Forms are saved as their stored XML without reformatting.
                return form.FormXml;
            }
            // WebResource
            else if (proxy is WebResource)
            {
                // Text web resource types are decoded from base64 to UTF-8 text, and all other web
                // resource types are returned as stored.
                var webResource = proxy as WebResource;

                switch (webResource.Type)
                {
                    case eType.StyleSheet_CSS:
                    case eType.Webpage_HTML:
                    case eType.Script_JScript:
                    case eType.Data_XML:
                    case eType.StyleSheet_XSL:
                    case eType.String_RESX:

                        {
                            // The stored content is base64 and is decoded below for the text types
                            // listed above.
                            string base64String = proxy.GetAttributeValue<string>("content");
                            if (!string.IsNullOrEmpty(base64String))
                            {
                                // Need to decode and encode it as UTF8
                                var encodedData = Convert.FromBase64String(base64String);
                                var contentTemp = System.Text.Encoding.UTF8.GetString(encodedData);

                                // Only JScript web resources are reformatted, and only when the
                                // setting is explicitly true. A null settings object means no
                                // formatting.
                                if (webResource.Type == eType.Script_JScript && settings?.AutoFormatJavaScriptCodeOnDownload == true)
                                {
                                    // The code is reindented with four spaces starting at level
                                    // zero, and existing line breaks are preserved.
                                    var parser = new JavaScriptParser(contentTemp, new JavaScriptParserOptions
                                    {
                                        indent_size = 4,
                                        indent_char = ' ',
                                        indent_level = 0,
                                        preserve_newlines = true
                                    });
                                    contentTemp = parser.GetResult();
                                }

                                return contentTemp;
                            }

                            // Null or empty content is returned as it came.
                            return base64String;
                        }

                    // Images, XAP, SVG and other types keep their base64 string. A missing or
                    // non-string content attribute throws.
                    default:

                        // Check that the content is contained. This should work for all web resource types that are just files (i.e.: .js, .css etc)
                        if (proxy.Contains("content") && proxy.Attributes["content"] is string)
                            return proxy.GetAttributeValue<string>("content");
                        else
                            throw new Exception("Please update the 'GetFileContent' method to handle the entity '" + proxy.LogicalName + "'");
                }
            }
            // PluginAssembly
            else if (proxy is Plug_inAssembly)
            {
                var pluginAssembly = proxy as Plug_inAssembly;

                // Plug-in assembly content is returned as stored.
                return pluginAssembly.Content;
            }
            // Email Template
            else if (proxy is EmailTemplate)
            {
                // Wraps the template under a "main" root. Body and subject go through
                // StripXmlHeader before parsing, while the two presentation XML values are parsed
                // directly. Each value must be well-formed XML with a single root, and an empty
                // body or subject makes XElement.Parse throw.
                XDocument templateXml = new XDocument();
                XElement templateElement = new XElement("main");
                templateXml.Add(templateElement);

                templateElement.Add(new XElement("body", XElement.Parse(StripXmlHeader(((EmailTemplate)proxy).Body))));
                templateElement.Add(new XElement("bodypresentationxml", XElement.Parse(((EmailTemplate)proxy).PresentationXML)));
                templateElement.Add(new XElement("subject", XElement.Parse(StripXmlHeader(((EmailTemplate)proxy).Subject))));
                templateElement.Add(new XElement("subjectpresentationxml", XElement.Parse(((EmailTemplate)proxy).SubjectXML)));

                return templateXml.ToString();
            }
            // Workflows
            else if (proxy is Process)
            {
                // Workflow and Action processes produce the same "main"/"xaml" wrapper. Any other
                // category falls through to the exception below.
                var proces = proxy as Process;
                if (proces.Category == Process.eCategory.Workflow)
                {
                    XDocument templateXml = new XDocument();
                    XElement templateElement = new XElement("main");
                    templateXml.Add(templateElement);

                    templateElement.Add(new XElement("xaml", XElement.Parse(StripXmlHeader(proces.Xaml))));

                    return templateXml.ToString();
                }
                else if (proces.Category == Process.eCategory.Action)
                {
                    XDocument templateXml = new XDocument();
                    XElement templateElement = new XElement("main");
                    templateXml.Add(templateElement);

                    templateElement.Add(new XElement("xaml", XElement.Parse(StripXmlHeader(proces.Xaml))));

                    return templateXml.ToString();
                }
            }

            // Reached for record types that none of the branches above handle.
            throw new NotSupportedException("Please update the 'GetFileContent' method to handle the entity '" + proxy.LogicalName + "'");
        }

        /// <summary>
        /// Serialises the metadata to compact JSON with the shared serializer settings. The text is
        /// written into a memory stream and then read back as a string.
        /// </summary>
        public static string GetFileContent(EntityMetadata entity, UserSettings settings)
        {
            var jsonSerializer = SerializationHelper.CreateNewJsonSerializer(Newtonsoft.Json.Formatting.None);
            using (var memoryStream = new MemoryStream())
            using (var streamWriter = new StreamWriter(memoryStream))
            {
                // Serialize writes into the StreamWriter's buffer, which is why the flush below
                // must happen before reading.
                jsonSerializer.Serialize(streamWriter, entity);

                // Flush the contents to the stream
                streamWriter.Flush();
                // Moved back to the start so the reader sees all the JSON written.
                memoryStream.Position = 0;

                // Read the contents to a stream
                using (var streamReader = new StreamReader(memoryStream))
                {
                    return streamReader.ReadToEnd();
                }
            }
        }

        /// <summary>
        /// Reformats an XML string without its declaration, with whitespace ignored on input and
        /// indentation on output. For example, "&lt;?xml
        /// version='1.0'?&gt;&lt;a&gt;&lt;b/&gt;&lt;/a&gt;" becomes "&lt;a&gt;" and "&lt;b /&gt;"
        /// on separate indented lines. Null or empty input returns an empty string.
        /// </summary>
        private static string StripXmlHeader(string xml)
        {
            if (string.IsNullOrEmpty(xml))
                return string.Empty;

            using (var input = new System.IO.StringReader(xml))
            {
                // Fragment conformance loosens the reader's document-level checks, and
                // IgnoreWhitespace drops the original layout so that only the writer's indentation
                // remains.
                var readerSettings = new XmlReaderSettings
                {
                    IgnoreWhitespace = true,
                    ConformanceLevel = ConformanceLevel.Fragment
                };

                var doc = new XmlDocument();

                using (var reader = XmlReader.Create(input, readerSettings))
                {
                    // With no resolver, external references are not fetched while loading.
                    doc.XmlResolver = null;
                    doc.Load(reader);
                }

                // OmitXmlDeclaration is what removes the header, and Indent sets the new layout.
                var writerSettings = new XmlWriterSettings
                {
                    Indent = true,
                    OmitXmlDeclaration = true
                };

                // The invariant culture keeps the writer's formatting independent of the machine's
                // culture.
                using (var output = new StringWriter(CultureInfo.InvariantCulture))
                {
                    using (var writer = XmlWriter.Create(output, writerSettings))
                    {
                        doc.Save(writer);
                    }

                    return output.ToString();
                }
            }
        }

        /// <summary>
        /// Suggests the solution prefix a path uses. The project's folder path for this file type
        /// is removed first. Each prefix, with "_" added if missing, is then tried as a leading
        /// match and after that as a "prefix_\" folder anywhere, and the first hit in list order
        /// wins. With prefixes ["new"] and "WebResources\new_\a.js", the result is "new_"; with
        /// "scripts\new_\a.js", it is "new_\". Silverlight projects always return null.
        /// </summary>
        public static string GetSuggestedPrefixBasedOnPath(List<string> validPrefixes, FileBase file, Project project, string filePath)
        {
            string prefix = null;
            string fileName = filePath;
            if (project.GetProjectSettings<SilverlightSettings>() == null)
            {
                // Remove the cached folder path
                var folderPath = project.ProjectPreferences.GetFolderPath(file);
                // The leading backslash is removed so the folder path can match relative paths
                // that lack it.
                folderPath = folderPath.TrimStart('\\');

                // A case-insensitive prefix match; when it succeeds, the folder part is cut off.
                if (fileName.ToLower().StartsWith(folderPath.ToLower()))
                    fileName = fileName.Substring(folderPath.Length);

                // Removes the separator left behind after the folder part is cut off.
                fileName = fileName.TrimStart('\\');

                foreach (string validPrefix in validPrefixes)
                {
                    string validPrefixMod = validPrefix;
                    // "new" and "new_" are treated the same.
                    if (!validPrefixMod.EndsWith("_"))
                        validPrefixMod += "_";

                    if (fileName.ToLower().StartsWith(validPrefixMod.ToLower()))
                    {
                        // The returned prefix includes its trailing underscore.
                        prefix = validPrefixMod;
                        break;
                    }

                    // The second form looks for the prefix used as a folder name ending in "_".
                    validPrefixMod = validPrefixMod + "\\";
                    if (fileName.ToLower().Contains(validPrefixMod.ToLower()))
                    {
                        // In this case the returned value also ends with the backslash.
                        prefix = validPrefixMod;
                        break;
                    }
                }
            }

            return prefix;
        }

        /// <summary>
        /// Same search as the project overload, but the folder path comes from the preferences for
        /// fileType. A Silverlight fileType returns null without searching.
        /// </summary>
        public static string GetSuggestedPrefixBasedOnPath(List<string> validPrefixes, eXrmToolkitFileType fileType, CrmPreferences preferences, string filePath)
        {
            string prefix = null;
            string fileName = filePath;

            if (fileType != eXrmToolkitFileType.Silverlight)
            {
                // Remove the cached folder path
                var folderPath = preferences.GetFolderPath(fileType);
                // The leading backslash is removed before the folder path is compared with
                // filePath.
                folderPath = folderPath.TrimStart('\\');

                if (fileName.ToLower().StartsWith(folderPath.ToLower()))
                    fileName = fileName.Substring(folderPath.Length);

                fileName = fileName.TrimStart('\\');

                foreach (string validPrefix in validPrefixes)
                {
                    string validPrefixMod = validPrefix;
                    if (!validPrefixMod.EndsWith("_"))
                        validPrefixMod += "_";

                    if (fileName.ToLower().StartsWith(validPrefixMod.ToLower()))
                    {
                        prefix = validPrefixMod;
                        break;
                    }

                    validPrefixMod = validPrefixMod + "\\";
                    if (fileName.ToLower().Contains(validPrefixMod.ToLower()))
                    {
                        prefix = validPrefixMod;
                        break;
                    }
                }
            }

            return prefix;
        }

        /// <summary>
        /// Suggests a web resource name for a project file. The folder path is removed, then every
        /// listed prefix is stripped from the front and from a "prefix_\" folder. Disallowed
        /// characters are then dropped, the output extension is set, and a leading "/" is added
        /// when the name has folders. For example, ["new"] with "WebResources\new_\scripts\a.ts"
        /// gives "/scripts/a.js".
        /// </summary>
        public static string GetSuggestedResourceName(List<string> validPrefixes, FileBase file, Project project, string filePath)
        {
            string fileName = filePath;
            eXrmToolkitFileType fileType = eXrmToolkitFileType.Unknown;
            if (project.GetProjectSettings<SilverlightSettings>() == null)
            {
                // Only non-Silverlight projects take their type from the file object; Silverlight
                // projects are forced to the Silverlight type.
                fileType = FileHelper.GetXrmToolkitType(file);

                // Remove the cached folder path
                var folderPath = project.ProjectPreferences.GetFolderPath(file);
                folderPath = folderPath.TrimStart('\\');

                if (fileName.ToLower().StartsWith(folderPath.ToLower()))
                    fileName = fileName.Substring(folderPath.Length);

                fileName = fileName.TrimStart('\\');

                // Unlike GetSuggestedPrefixBasedOnPath, there is no break, so every prefix in the
                // list is applied in turn.
                foreach (string validPrefix in validPrefixes)
                {
                    string validPrefixMod = validPrefix;
                    if (!validPrefixMod.EndsWith("_"))
                        validPrefixMod += "_";

                    if (fileName.ToLower().StartsWith(validPrefixMod.ToLower()))
                    {
                        // The leading prefix is removed, so "new_\scripts\a.ts" becomes
                        // "\scripts\a.ts".
                        fileName = fileName.Substring(validPrefixMod.Length);
                    }

                    validPrefixMod = validPrefixMod + "\\";
                    if (fileName.ToLower().Contains(validPrefixMod.ToLower()))
                    {
                        // Cuts at the prefix folder but keeps its trailing backslash, because the
                        // offset adds the prefix length minus one. "scripts\new_\a.js" finds
                        // "new_\" at index 8 and keeps Substring(12), which is "\a.js".
                        fileName = fileName.Substring((fileName.ToLower().IndexOf(validPrefixMod.ToLower()) + (validPrefixMod.Length - 1)));
                    }
                }
            }
            else
                fileType = eXrmToolkitFileType.Silverlight;

            // Converts backslashes to slashes and drops characters not allowed in resource names.
            fileName = GetValidResourceName(fileName, fileType);

            // Silverlight resources get the .xap extension
            if (fileType == eXrmToolkitFileType.Silverlight)
                fileName += ".xap";

            // Puts the deployed extension in place, so ".ts" becomes ".js" and ".less" becomes
            // ".css".
            fileName = Path.ChangeExtension(fileName, FileHelper.GetOutputTypeExtension(fileType, fileName));

            // Check if we need to add the leading '/'
            if (fileName.Contains("/") && !fileName.StartsWith("/"))
            {
                // A name containing folders gets exactly one leading "/", while a bare "a.js" is
                // left without one.
                fileName = "/" + fileName;
            }

            return fileName;
        }

        /// <summary>
        /// Same process as the project overload, with the folder path taken from the preferences
        /// for fileType. A Silverlight fileType skips folder and prefix stripping.
        /// </summary>
        public static string GetSuggestedResourceName(List<string> validPrefixes, eXrmToolkitFileType fileType, CrmPreferences preferences, string filePath)
        {
            string fileName = filePath;

            if (fileType != eXrmToolkitFileType.Silverlight)
            {
                // Remove the cached folder path
                var folderPath = preferences.GetFolderPath(fileType);
                // The leading backslash is removed so the folder path lines up with relative input
                // paths.
                folderPath = folderPath.TrimStart('\\');

                if (fileName.ToLower().StartsWith(folderPath.ToLower()))
                    fileName = fileName.Substring(folderPath.Length);

                fileName = fileName.TrimStart('\\');

                foreach (string validPrefix in validPrefixes)
                {
                    string validPrefixMod = validPrefix;
                    if (!validPrefixMod.EndsWith("_"))
                        validPrefixMod += "_";

                    if (fileName.ToLower().StartsWith(validPrefixMod.ToLower()))
                    {
                        // The leading prefix is removed and the rest of the path is kept.
                        fileName = fileName.Substring(validPrefixMod.Length);
                    }

                    validPrefixMod = validPrefixMod + "\\";
                    if (fileName.ToLower().Contains(validPrefixMod.ToLower()))
                    {
                        // The cut keeps the trailing backslash of the prefix folder, as in the
                        // project overload.
                        fileName = fileName.Substring((fileName.ToLower().IndexOf(validPrefixMod.ToLower()) + (validPrefixMod.Length - 1)));
                    }
                }
            }
            else
                fileType = eXrmToolkitFileType.Silverlight;

            fileName = GetValidResourceName(fileName, fileType);

            // Silverlight resources get the .xap extension
            if (fileType == eXrmToolkitFileType.Silverlight)
                fileName += ".xap";

            fileName = Path.ChangeExtension(fileName, FileHelper.GetOutputTypeExtension(fileType, fileName));

            // Check if we need to add the leading '/'
            if (fileName.Contains("/") && !fileName.StartsWith("/"))
            {
                // Names that contain folders get a leading "/".
                fileName = "/" + fileName;
            }

            return fileName;
        }

        /// <summary>
        /// Keeps only Unicode letters and digits, '.', '/' and '_', plus spaces for reports.
        /// Backslashes become '/' first, and runs of '/' collapse to one. "my-file (1).js" becomes
        /// "myfile1.js", because hyphens, brackets and spaces are dropped.
        /// </summary>
        public static string GetValidResourceName(string name, eXrmToolkitFileType Type)
        {
            // Replace Back Slashes with Forward Slashes
            name = name.Replace("\\", "/");

            string validName = string.Empty;

            foreach (char c in name)
            {
                // Spaces are only allowed for reports
                if (Char.IsLetterOrDigit(c) || c == '.' || c == '/' || c == '_' || (c == ' ' && Type == eXrmToolkitFileType.Report))
                    validName += c;
            }

            // Repeated because a single Replace turns "///" into "//".
            while (validName.Contains("//"))
            {
                validName = validName.Replace("//", "/");
            }

            return validName;
        }

        public static string GetSuggestedDisplayName(FileBase file, string name)
        {
            // Resolves the type from the file object's runtime class and then applies the name
            // rules below.
            return GetSuggestedDisplayName(GetXrmToolkitType(file), name);
        }

        /// <summary>
        /// Uses only the file name part of the path. Reports and charts drop their extension, so
        /// "Sales.rdl" becomes "Sales"; other types get the deployed extension, so "a.ts" becomes
        /// "a.js". Types without an output extension throw through GetOutputTypeExtension.
        /// </summary>
        public static string GetSuggestedDisplayName(eXrmToolkitFileType type, string name)
        {
            string label = Path.GetFileName(name);

            // Report & User Chart & System Chart
            if (type == eXrmToolkitFileType.Report ||
                type == eXrmToolkitFileType.SystemChart ||
                type == eXrmToolkitFileType.UserChart)
            {
                // Strip off the file extension
                if (label.LastIndexOf(".") > 0)
                {
                    // The check requires a dot after index 0, so a name like ".rdl" is kept whole.
                    label = label.Substring(0, label.LastIndexOf("."));
                }
            }
            else
            {
                // Change the file extension to the output type
                label = Path.ChangeExtension(label, FileHelper.GetOutputTypeExtension(type, label));
            }

            return label;
        }

        /// <summary>
        /// Returns true only when a component type exists for the file type, and false for null or
        /// for any exception.
        /// </summary>
        public static bool IsValidSolutionComponentType(eXrmToolkitFileType type)
        {
            try
            {
                if (GetSolutionComponentType(type) == null)
                {
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Maps file types to solution component types. Web-resource-like types share WebResource,
        /// both process kinds map to Workflow, and SystemChart and UserQuery both map to
        /// SavedQueryVisualization. Types not listed, such as UserChart or PluginConfiguration,
        /// give null.
        /// </summary>
        public static eComponentType? GetSolutionComponentType(eXrmToolkitFileType type)
        {
            switch (type)
            {
                case eXrmToolkitFileType.HTML:
                case eXrmToolkitFileType.CSS:
                case eXrmToolkitFileType.Javascript:
                case eXrmToolkitFileType.XML:
                case eXrmToolkitFileType.PNG:
                case eXrmToolkitFileType.JPG:
                case eXrmToolkitFileType.GIF:
                case eXrmToolkitFileType.Silverlight:
                case eXrmToolkitFileType.XSL:
                case eXrmToolkitFileType.ICO:
                case eXrmToolkitFileType.TypeScript:
                case eXrmToolkitFileType.Less:
                case eXrmToolkitFileType.Sass:
                case eXrmToolkitFileType.Jsx:
                case eXrmToolkitFileType.Tsx:
                case eXrmToolkitFileType.SVG:
                case eXrmToolkitFileType.Resx:
                    return eComponentType.WebResource;

                case eXrmToolkitFileType.CustomAssembly:
                    return eComponentType.PluginAssembly;

                case eXrmToolkitFileType.Report:
                    return eComponentType.Report;

                case eXrmToolkitFileType.Sitemap:
                    return eComponentType.SiteMap;

                case eXrmToolkitFileType.SystemChart:
                    return eComponentType.SavedQueryVisualization;

                case eXrmToolkitFileType.EmailTemplate:
                    return eComponentType.EmailTemplate;

                case eXrmToolkitFileType.WorkflowXaml:
                case eXrmToolkitFileType.CustomActionXaml:
                    return eComponentType.Workflow;

                case eXrmToolkitFileType.EntityMetadata:
                    return eComponentType.Entity;

                case eXrmToolkitFileType.SavedQuery:
                    return eComponentType.SavedQuery;

                case eXrmToolkitFileType.UserQuery:
                    return eComponentType.SavedQueryVisualization;

                default:

                    return null;
            }
        }

        /// <summary>
        /// Maps a type to its display label. Jsx and Tsx share a label, and so do SavedQuery and
        /// UserQuery. All gives null, and any type not listed, for example ProxyClass, throws.
        /// </summary>
        public static string GetXrmToolkitFileTypeDisplayName(eXrmToolkitFileType xrmTooklitType)
        {
            switch (xrmTooklitType)
            {
                case eXrmToolkitFileType.CSS:

                    return "CSS";

                case eXrmToolkitFileType.CustomAssembly:

                    return "Assembly Configuration";

                case eXrmToolkitFileType.JavascriptIntellisense:

                    return "JavaScript Intellisense";

                case eXrmToolkitFileType.TypeScriptIntellisense:

                    return "TypeScript Intellisense";

                case eXrmToolkitFileType.GIF:

                    return "GIF Image";

                case eXrmToolkitFileType.HTML:

                    return "HTML";

                case eXrmToolkitFileType.ICO:

                    return "ICO Image";

                case eXrmToolkitFileType.SVG:

                    return "SVG Image";

                case eXrmToolkitFileType.Javascript:

                    return "JavaScript";

                case eXrmToolkitFileType.TypeScript:

                    return "TypeScript";

                case eXrmToolkitFileType.JPG:

                    return "JPG Image";

                case eXrmToolkitFileType.PNG:

                    return "PNG Image";

                case eXrmToolkitFileType.Report:

                    return "SSRS Report";

                case eXrmToolkitFileType.Silverlight:

                    return "Silverlight Xap";

                case eXrmToolkitFileType.Sitemap:

                    return "Sitemap";

                case eXrmToolkitFileType.SystemChart:

                    return "System Chart XML";

                case eXrmToolkitFileType.UserChart:

                    return "User Chart XML";

                case eXrmToolkitFileType.XML:

                    return "XML";

                case eXrmToolkitFileType.XSL:

                    return "XSL";

                case eXrmToolkitFileType.CodeFile:

                    return "Code File";

                case eXrmToolkitFileType.PluginConfiguration:

                    return "Plugin Configuration";

                case eXrmToolkitFileType.OptionSetEnums:

                    return "Optionset Enums";

                case eXrmToolkitFileType.Less:

                    return "Less Style Sheet";

                case eXrmToolkitFileType.Sass:

                    return "Sass (scss) Style Sheet";

                case eXrmToolkitFileType.EmailTemplate:

                    return "Email Templates";

                case eXrmToolkitFileType.WorkflowXaml:

                    return "Workflows";

                case eXrmToolkitFileType.CustomActionXaml:

                    return "Custom Actions";

                case eXrmToolkitFileType.EntityMetadata:

                    return "Entity Metadata";

                case eXrmToolkitFileType.Jsx:
                case eXrmToolkitFileType.Tsx:

                    return "React JavaScript File";

                case eXrmToolkitFileType.SavedQuery:
                case eXrmToolkitFileType.UserQuery:

                    return "Saved View";

                case eXrmToolkitFileType.Resx:

                    return "Resource File";

                case eXrmToolkitFileType.All:

                    return null;
            }

            throw new Exception("Please update the 'GetXrmToolkitFileTypeDisplayName' method to handle the type '" + xrmTooklitType.ToString() + "'");
        }

        /// <summary>
        /// Maps a file type to the CRM web resource type it deploys as. TypeScript, JSX and TSX
        /// deploy as script, and Less and Sass deploy as CSS. Types that are not web resources
        /// throw.
        /// </summary>
        public static eType GetWebResourceType(eXrmToolkitFileType type)
        {
            switch (type)
            {
                case eXrmToolkitFileType.XML:
                    return eType.Data_XML;
                case eXrmToolkitFileType.GIF:
                    return eType.GIFFormat;
                case eXrmToolkitFileType.ICO:
                    return eType.ICOFormat;
                case eXrmToolkitFileType.JPG:
                    return eType.JPGFormat;
                case eXrmToolkitFileType.PNG:
                    return eType.PNGFormat;
                case eXrmToolkitFileType.Javascript:
                    return eType.Script_JScript;
                case eXrmToolkitFileType.TypeScript:
                    return eType.Script_JScript;
                case eXrmToolkitFileType.Silverlight:
                    return eType.Silverlight_XAP;
                case eXrmToolkitFileType.CSS:
                    return eType.StyleSheet_CSS;
                case eXrmToolkitFileType.Less:
                case eXrmToolkitFileType.Sass:
                    return eType.StyleSheet_CSS;
                case eXrmToolkitFileType.XSL:
                    return eType.StyleSheet_XSL;
                case eXrmToolkitFileType.HTML:
                    return eType.Webpage_HTML;
                case eXrmToolkitFileType.Jsx:
                    return eType.Script_JScript;
                case eXrmToolkitFileType.Tsx:
                    return eType.Script_JScript;
                case eXrmToolkitFileType.SVG:
                    return eType.VectorFormat_SVG;
                case eXrmToolkitFileType.Resx:
                    return eType.String_RESX;
            }

            throw new Exception("Please update the 'GetWebResourceType' method to handle the type '" + type.ToString() + "'");
        }

        /// <summary>
        /// Gives the CRM entity logical name each file type is stored as. Both intellisense kinds
        /// map to "systemform", and CustomAssembly and PluginConfiguration both map to
        /// "pluginassembly". Types not listed throw.
        /// </summary>
        public static string GetEntityTypeName(eXrmToolkitFileType type)
        {
            switch (type)
            {
                case eXrmToolkitFileType.HTML:
                case eXrmToolkitFileType.CSS:
                case eXrmToolkitFileType.Javascript:
                case eXrmToolkitFileType.XML:
                case eXrmToolkitFileType.PNG:
                case eXrmToolkitFileType.JPG:
                case eXrmToolkitFileType.GIF:
                case eXrmToolkitFileType.Silverlight:
                case eXrmToolkitFileType.XSL:
                case eXrmToolkitFileType.ICO:
                case eXrmToolkitFileType.TypeScript:
                case eXrmToolkitFileType.Less:
                case eXrmToolkitFileType.Sass:
                case eXrmToolkitFileType.Jsx:
                case eXrmToolkitFileType.Tsx:
                case eXrmToolkitFileType.SVG:
                case eXrmToolkitFileType.Resx:
                    return "webresource";

                case eXrmToolkitFileType.Report:
                    return "report";

                case eXrmToolkitFileType.CustomAssembly:
                    return "pluginassembly";

                case eXrmToolkitFileType.UserChart:
                    return "userqueryvisualization";

                case eXrmToolkitFileType.SystemChart:
                    return "savedqueryvisualization";

                case eXrmToolkitFileType.JavascriptIntellisense:
                case eXrmToolkitFileType.TypeScriptIntellisense:
                    return "systemform";

                case eXrmToolkitFileType.Sitemap:
                    return "sitemap";

                case eXrmToolkitFileType.PluginConfiguration:

                    return "pluginassembly";

                case eXrmToolkitFileType.EmailTemplate:

                    return "template";

                case eXrmToolkitFileType.WorkflowXaml:
                case eXrmToolkitFileType.CustomActionXaml:

                    return "workflow";

                case eXrmToolkitFileType.SavedQuery:
                    return "savedquery";

                case eXrmToolkitFileType.UserQuery:
                    return "userquery";
            }

            throw new Exception("Please update the 'GetEntityTypeName' method to handle the file type of '" + type.ToString() + "'");
        }

        #endregion Public Static Methods

        #region Public Methods

        /// <summary>
        /// Returns the text before the first underscore of the record's name, so "new_account"
        /// gives "new". A name without an underscore gives null, and "_x" gives an empty string.
        /// </summary>
        public static string GetPrefix(Entity entity)
        {
            string name = GetName(entity);
            if (!string.IsNullOrEmpty(name) && name.Contains("_"))
            {
                return name.Substring(0, name.IndexOf("_"));
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sitemaps always return "Sitemap", templates use "title" and every other entity uses
        /// "name". A missing attribute gives null.
        /// </summary>
        public static string GetName(Entity entity)
        {
            switch (entity.LogicalName)
            {
                case "sitemap":
                    return "Sitemap";

                case "template":
                    return entity.GetAttributeValue<string>("title");

                default:
                    return entity.GetAttributeValue<string>("name");
            }
        }

        /// <summary>
        /// Removes everything up to and including the first underscore, so "new_my_thing" becomes
        /// "my_thing". Names without an underscore are returned unchanged.
        /// </summary>
        public static string GetNameWithoutPrefix(Entity entity)
        {
            string name = GetName(entity);
            if (!string.IsNullOrEmpty(name) && name.Contains("_"))
            {
                name = name.Substring(name.IndexOf("_") + 1);
            }
            return name;
        }

        /// <summary>
        /// For forms, looks up the form's entity metadata by objecttypecode in the cache, asking
        /// the loader when it is not cached. Other entities need no metadata.
        /// </summary>
        public static string GetDisplayName(CacheController cacheController, Entity entity, IOrganizationService service = null)
        {
            if (entity.LogicalName == "systemform")
            {
                var entityName = entity.GetAttributeValue<string>("objecttypecode");
                var entityMeta = cacheController.EntityMetadatas.FirstOrDefault(m => m.LogicalName == entityName);
                if (entityMeta == null)
                {
                    entityMeta = cacheController.LoadEntityMetadataFromCrm(entityName, service);
                }

                return GetDisplayName(entity, entityMeta);
            }

            return GetDisplayName(entity, null);
        }

        /// <summary>
        /// Async counterpart of GetDisplayName that awaits the metadata load when the cache has no
        /// entry.
        /// </summary>
        public async static Task<string> GetDisplayNameAsync(CacheController cacheController, Entity entity, IOrganizationService service = null)
        {
            if (entity.LogicalName == "systemform")
            {
                var entityName = entity.GetAttributeValue<string>("objecttypecode");
                var entityMeta = cacheController.EntityMetadatas.FirstOrDefault(m => m.LogicalName == entityName);
                if (entityMeta == null)
                {
                    entityMeta = await cacheController.LoadEntityMetadataFromCrmAsync(entityName, service);
                }

                return GetDisplayName(entity, entityMeta);
            }

            return GetDisplayName(entity, null);
        }

        /// <summary>
        /// A "displayname" attribute takes precedence over everything else. Otherwise templates use
        /// "title", and sitemaps use "sitemapname", then "sitemapnameunique", then "Default". Forms
        /// produce "&lt;entity display name&gt; Form - &lt;form name&gt;", and anything else uses
        /// "name".
        /// </summary>
        private static string GetDisplayName(Entity entity, EntityMetadata entityMeta)
        {
            if (entity.Attributes.Contains("displayname"))
                return entity.GetAttributeValue<string>("displayname");

            switch (entity.LogicalName)
            {
                case "template":
                    return entity.GetAttributeValue<string>("title");

                case "sitemap":
                    return entity.GetAttributeValue<string>("sitemapname") ?? entity.GetAttributeValue<string>("sitemapnameunique") ?? "Default";

                case "systemform":
                    // Slashes in the entity label become '-', so the result can be used where '/'
                    // or '\' would start a folder, for example "Account Form - Main".
                    return entityMeta.DisplayName.ToUserLocalizedString().Replace("/", "-").Replace(@"\", "-") + " Form - " + entity.GetAttributeValue<string>("name");
            }

            return entity.GetAttributeValue<string>("name");
        }

        /// <summary>
        /// If the record has a "description" attribute, that value is returned even when it is
        /// null. Sitemaps without one get a fixed text, and other records get an empty string.
        /// </summary>
        public static string GetDescription(Entity CRMEntity)
        {
            if (CRMEntity.Attributes.Contains("description"))
                return CRMEntity.GetAttributeValue<string>("description");
            else if (CRMEntity.LogicalName == "sitemap")
                return "XML data used to control the application navigation pane.";

            return string.Empty;
        }

        #endregion Public Methods

        #region Validation Methods

        /// <summary>
        /// Returns the name unchanged when no file with that name exists. Otherwise it adds the
        /// first free number before the extension, so with "C:\a\f.js" taken it tries "C:\a\f1.js",
        /// then "C:\a\f2.js", and so on.
        /// </summary>
        public static string ValidateNewFileName(string suggestedFileName)
        {
            if (File.Exists(suggestedFileName))
            {
                string directory = Path.GetDirectoryName(suggestedFileName);
                string name = Path.GetFileNameWithoutExtension(suggestedFileName);
                string extension = Path.GetExtension(suggestedFileName);

                int count = 1;
                // Numbering starts at 1, and the path is joined with a literal backslash.
                while (File.Exists(string.Format("{0}\\{1}{2}{3}", directory, name, count, extension)))
                {
                    count++;
                }

                suggestedFileName = string.Format("{0}\\{1}{2}{3}", directory, name, count, extension);
            }
            return suggestedFileName;
        }

        #endregion Validation Methods

        #region Plugin Folder Methods

        /// <summary>
        /// Starts from the preferences' plug-in or workflow path. If the project already has a
        /// plug-in type file of the same kind, the folder of the first such file's relative path is
        /// used instead. The result has no leading separator, ends with one when it is not empty,
        /// and uses the platform separator. "\Plugins" becomes "Plugins\", and "Plugins\Acc\P.cs"
        /// gives "Plugins\Acc\".
        /// </summary>
        public static string GetItemDirectory(FileController fileController, CrmPreferences preferences, Project crmProject, ePluginClassType type)
        {
            var retVal = type == ePluginClassType.Plugin ? preferences.PluginPath : preferences.WorkflowPath;

            if (crmProject != null)
            {
                // Only PluginTypeFile entries whose class kind matches the requested type are
                // considered, and project order decides which one is first.
                var pluginTypeFiles = crmProject.Files.Where(f => f is PluginTypeFile && ((PluginTypeFile)f).PluginClassType == type).ToList();
                if (pluginTypeFiles.Any())
                {
                    var filePath = fileController.GetFilePath(pluginTypeFiles.First());
                    var nameSpace = GetNamespaceFromFile(filePath);
                    // A relative path with no backslash keeps the preferences path.
                    if (pluginTypeFiles.First().RelativeFilePath.Contains("\\"))
                        retVal = pluginTypeFiles.First().RelativeFilePath.Substring(0, pluginTypeFiles.First().RelativeFilePath.LastIndexOf("\\"));
                }
            }

            // Removes any leading backslash so the result stays relative.
            retVal = retVal.TrimStart('\\');
            // An empty or whitespace result does not get a separator appended.
            if (!string.IsNullOrWhiteSpace(retVal) && !retVal.EndsWith("\\"))
            {
                retVal = retVal + "\\";
            }

            // Converts to the platform separator only at the end, after all backslash-based
            // checks.
            return retVal.Replace('\\', Path.DirectorySeparatorChar);
        }

        #endregion Plugin Folder Methods
    }
}
