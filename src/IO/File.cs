using DarkNet20.System.Diagnostics;
using Mono.Unix.Native;
using System;
using System.Diagnostics;
using System.IO;

namespace DarkNet20.System.IO
{
    public class AllPermissionsSetFailedException : Exception
    {
        public AllPermissionsSetFailedException(string path, Exception innerException) : base(string.Concat("Failed to set all permissions at path ", path), innerException)
        {
        }
    }
    public static class File
    {
        public static void SetAllPermissions(string path)
        {
            var fileInfo = new FileInfo(path);

            // make readonly flag false
            fileInfo.Attributes = fileInfo.Attributes & ~FileAttributes.ReadOnly;

            // set x permission
            if (OS.Platform == PlatformID.Linux || OS.Platform == PlatformID.MacOSX)
            {
                try
                {
                    // ALLPERMS grants read, write and execute to everyone, plus the special mode
                    // bits.
                    Syscall.chmod(fileInfo.FullName, FilePermissions.ALLPERMS);
                }
                catch
                {
                    // If the native call throws, for example because Mono.Posix cannot load, the
                    // chmod command is run instead.
                    try
                    {
                        var process = new global::System.Diagnostics.Process();
                        process.StartInfo.FileName = "chmod";
                        // 777 matches the native call's rwx bits for all users; quotes around the
                        // path are escaped the same way as in Process.StartApplication.
                        process.StartInfo.Arguments = @"777 '" + fileInfo.FullName.Replace("'", "'\\''") + "'";
                        process.EnableRaisingEvents = false;
                        process.Start();
                        process.WaitForExit();
                    }
                    catch (Exception exception)
                    {
                        // Only a failure of the fallback is reported, and it carries the path as
                        // it was given.
                        throw new AllPermissionsSetFailedException(path, exception);
                    }
                }
            }
        }
    }
}
