/*
 * Starts an application and returns its Process; on macOS a path ending in .app is handed to the
 * open command instead of being run directly, and the given start info is filled in and reused.
 */
using System.Diagnostics;
namespace DarkNet20.System.Diagnostics
{
    public class Process
    {
        public static global::System.Diagnostics.Process StartApplication(string applicationPath, ProcessStartInfo processStartInfo = null)
        {
            if (processStartInfo == null)
            {
                processStartInfo = new ProcessStartInfo();
            }
            if (applicationPath.EndsWith(".app") && OS.Platform == DarkNet20.System.PlatformID.MacOSX)
            {
                processStartInfo.FileName = "open";
                // Each single quote becomes '\'' (close, escaped quote, reopen), so A's.app is
                // passed as -a 'A'\''s.app'.
                processStartInfo.Arguments = "-a '" + applicationPath.Replace("'", "'\\''") + "'";
                return global::System.Diagnostics.Process.Start(processStartInfo);
            }
            processStartInfo.FileName = applicationPath;
            return global::System.Diagnostics.Process.Start(processStartInfo);
        }
    }
}
