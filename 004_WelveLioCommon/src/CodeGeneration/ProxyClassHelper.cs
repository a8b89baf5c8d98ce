/*
 * Resolves the base proxy class path, which is given relative to the proxy classes folder: each
 * leading "..{separator}" segment removes one trailing directory from that folder, and the rest is
 * appended.
 */
using System;
using System.Linq;

namespace WelveLio.Common.CodeGeneration
{
    public class ProxyClassHelper
    {
        public static string GetBaseProxyClassPath(IProxyClassGlobalOptions options)
        {
            string basePath = options.BaseProxyClassRelativePath;
            string projectPath = options.ProxyClassesPath;

            if (!String.IsNullOrEmpty(basePath))
            {
                // With '/' as separator, folder "src/Proxies/Gen" and "../../Base/P.cs", two
                // passes give "src" and "Base/P.cs".
                while (basePath.StartsWith(String.Format("..{0}", System.IO.Path.DirectorySeparatorChar)) && !String.IsNullOrEmpty(projectPath))
                {
                    if (projectPath.Contains(System.IO.Path.DirectorySeparatorChar.ToString()))
                    {
                        projectPath = projectPath.Substring(0, projectPath.LastIndexOf(System.IO.Path.DirectorySeparatorChar.ToString()));
                    }
                    else
                    {
                        projectPath = String.Empty;
                    }
                    basePath = basePath.Substring(basePath.IndexOf(System.IO.Path.DirectorySeparatorChar.ToString()) + 1);
                }

                // Once the folder is used up, further ".." segments are dropped, so the result
                // starts with a separator.
                while (basePath.StartsWith(String.Format("..{0}", System.IO.Path.DirectorySeparatorChar)))
                {
                    basePath = basePath.Substring(basePath.IndexOf(System.IO.Path.DirectorySeparatorChar.ToString()) + 1);
                }

                basePath = String.Concat(projectPath, System.IO.Path.DirectorySeparatorChar, basePath);
            }
            // A null or empty base path is returned unchanged.
            return basePath;
        }
    }
}
