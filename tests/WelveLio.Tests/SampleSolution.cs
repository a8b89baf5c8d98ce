/*
 * Makes a fresh copy of the sample solution for each instance. It copies the test Sample folder
 * into a unique temp directory and writes a new RSA key pair as the project's key.snk. Unless told
 * not to build, it compiles the library DLL and then the plugin DLL, which references it. The path
 * properties all derive from Directory.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using Microsoft.CodeAnalysis;
using Microsoft.CodeAnalysis.CSharp;

namespace WelveLio.Tests
{
    /// <summary>
    /// A copy of the sample solution in a folder of its own, with its key and built DLLs made here.
    /// </summary>
    public class SampleSolution
    {
        public string Directory { get; }
        public string SolutionPath => Path.Combine(Directory, "Sample.sln");
        public string XrmPath => Path.Combine(Directory, "Sample.xrm");
        public string ProjectDirectory => Path.Combine(Directory, "Plugins");
        public string PluginPath => Path.Combine(ProjectDirectory, "bin", "Debug", "Sample.Plugins.dll");
        public string LibraryPath => Path.Combine(Directory, "lib", "Library.dll");
        public string KeyPath => Path.Combine(ProjectDirectory, "Properties", "key.snk");
        /// <summary>
        /// The tests pick the organization from the sample's settings by this URL.
        /// </summary>
        public const string OrganizationUrl = "http://127.0.0.1:5555/sample";

        public SampleSolution(bool build = true)
        {
            // The GUID in "N" form has no hyphens, and a new one per instance keeps tests from
            // sharing files.
            Directory = Path.Combine(Path.GetTempPath(), "welvelio-" + Guid.NewGuid().ToString("N"));
            string source = Path.Combine(TestSupport.TestDirectory, "Sample");
            foreach (string file in System.IO.Directory.GetFiles(source, "*", SearchOption.AllDirectories))
            {
                // Adding one to the source length skips the separator, so the rest is the file's
                // path relative to the Sample folder.
                string target = Path.Combine(Directory, file.Substring(source.Length + 1));
                System.IO.Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(KeyPath));
            using (var rsa = new RSACryptoServiceProvider(1024))
            {
                // Exporting with the private part lets the key sign the merged DLL; PublicKey
                // reads it back through StrongNameKeyPair.
                File.WriteAllBytes(KeyPath, rsa.ExportCspBlob(true));
            }
            if (build)
            {
                Compile(LibraryPath, "namespace Sample.Library { public class Helper { public static string Greet() => \"hello\"; } }");
                // The library is compiled first because the plugin references its DLL.
                Compile(PluginPath, "namespace Sample.Plugins { public class Plugin { public string Run() => Sample.Library.Helper.Greet(); } }", LibraryPath);
            }
        }

        public static void Compile(string outputPath, string code, params string[] references)
        {
            System.IO.Directory.CreateDirectory(Path.GetDirectoryName(outputPath));
            // The only references are the paths given plus the assembly holding object, and the
            // output is a DLL named after the file.
            var compilation = CSharpCompilation.Create(Path.GetFileNameWithoutExtension(outputPath),
                new[] { CSharpSyntaxTree.ParseText(code) },
                references.Select(r => MetadataReference.CreateFromFile(r)).Append(MetadataReference.CreateFromFile(typeof(object).Assembly.Location)),
                new CSharpCompilationOptions(OutputKind.DynamicallyLinkedLibrary));
            var result = compilation.Emit(outputPath);
            // A failed build throws with every diagnostic on its own line, so a broken snippet
            // fails the test at once.
            if (!result.Success)
                throw new InvalidOperationException(string.Join(Environment.NewLine, result.Diagnostics));
        }

        public byte[] PublicKey => new StrongNameKeyPair(File.ReadAllBytes(KeyPath)).PublicKey;
    }
}
