using Mono.Unix;
using Mono.Unix.Native;
using System;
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
                    // ACCESSPERMS grants read, write and execute to everyone, without the special
                    // mode bits; a failed call throws so that the chmod command is tried.
                    UnixMarshal.ThrowExceptionForLastErrorIf(Syscall.chmod(fileInfo.FullName, FilePermissions.ACCESSPERMS));
                }
                catch
                {
                    // If the native call fails or throws, for example because Mono.Posix cannot
                    // load, the chmod command is run instead.
                    try
                    {
                        using (var process = new global::System.Diagnostics.Process())
                        {
                            process.StartInfo.FileName = "chmod";
                            // 777 matches the native call's rwx bits for all users; quotes around the
                            // path are escaped the same way as in Process.StartApplication.
                            process.StartInfo.Arguments = @"777 '" + fileInfo.FullName.Replace("'", "'\\''") + "'";
                            process.EnableRaisingEvents = false;
                            process.Start();
                            process.WaitForExit();
                            if (process.ExitCode != 0)
                            {
                                throw new IOException(string.Concat("chmod exited with code ", process.ExitCode));
                            }
                        }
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
