/*
 * Finds the folder an assembly was loaded from, defaulting to the executing assembly, and wraps
 * any failure in FailedAcquiringAssemblyDirectory.
 */
using System;
using System.IO;
using System.Reflection;
namespace DarkNet20.System.IO
{
    public class FailedAcquiringAssemblyDirectory : global::System.Exception
    {
        public FailedAcquiringAssemblyDirectory(Assembly assembly, global::System.Exception innerException) : base(string.Concat("Failed to get directory of assembly ", assembly), innerException)
        {
        }
    }

    public class AssemblyDirectory
    {
        public static string Get()
        {
            return Get(Assembly.GetExecutingAssembly());
        }

        public static string Get(Assembly assembly)
        {
            try {
                if (assembly != null)
                {
                    string codeBase = assembly.CodeBase;

                    // CodeBase is a URI, so UriBuilder extracts its path and unescaping turns
                    // sequences such as %20 back into spaces, letting a folder named My Tool come
                    // back as written.
                    var uri = new UriBuilder(codeBase);
                    string path = Uri.UnescapeDataString(uri.Path);
                    return Path.GetDirectoryName(path);
                }
            } catch (global::System.Exception exception) {
                throw new FailedAcquiringAssemblyDirectory(assembly, exception);
            }
            // A null assembly yields an empty string rather than an exception.
            return string.Empty;
        }
    }
}
