/*
 * Validates two path arguments, prints the detected platform and the library's folder, copies the
 * source tree to the destination while printing each progress report, then grants permissions on
 * every copied file and, when a third argument is present, launches that program and waits for it
 * to exit.
 */
using System;
using DarkNet20.System;
using DarkNet20.System.IO;

namespace Example
{
    public static class Program
    {
        // Example SOURCE DESTINATION [APPLICATION]: copies SOURCE to DESTINATION, gives the copies all
        // permissions and starts APPLICATION when it is given.
        public static int Main(string[] args)
        {
            // Missing or blank paths end with exit code 1 before anything is printed or copied.
            if (args.Length < 2 || args[0].IsNullOrWhiteSpace() || args[1].IsNullOrWhiteSpace())
            {
                Console.WriteLine("usage: Example SOURCE DESTINATION [APPLICATION]");
                return 1;
            }
            Console.WriteLine(OS.Platform);
            Console.WriteLine(AssemblyDirectory.Get());
            Directory.Copy(args[0], args[1], (path, fraction) => Console.WriteLine("{0} {1}", path, fraction));
            // The unqualified Directory is the library's type, so the framework's own GetFiles is
            // named explicitly to list every file under the destination recursively.
            foreach (string path in global::System.IO.Directory.GetFiles(args[1], "*", global::System.IO.SearchOption.AllDirectories))
            {
                File.SetAllPermissions(path);
            }
            if (args.Length > 2)
            {
                DarkNet20.System.Diagnostics.Process.StartApplication(args[2]).WaitForExit();
            }
            return 0;
        }
    }
}
