/*
 * Detects the running platform: a backslash directory separator means Windows, a uname system name
 * of Darwin means macOS, another Unix-reporting system means Linux, and anything else is Unknown.
 */
using System.Runtime.InteropServices;
using System;

namespace DarkNet20.System
{
    public enum PlatformID
    {
        Windows = 0,
        MacOSX = 1,
        Linux = 2,
        Unknown = 3
    }
    public static class OS
    {
        public static PlatformID Platform
        {
            get
            {
                // The property is recomputed on every read, including the native uname call on
                // non-Windows systems.
                if (global::System.IO.Path.DirectorySeparatorChar == '\\')
                {
                    return PlatformID.Windows;
                }
                else if (IsRunningOnMac())
                {
                    return PlatformID.MacOSX;
                }
                else if (Environment.OSVersion.Platform != global::System.PlatformID.Unix)
                {
                    return PlatformID.Unknown;
                }

                return PlatformID.Linux;
            }
        }

        [DllImport("libc")]
        static extern int uname(IntPtr buf);

        private static bool IsRunningOnMac()
        {
            IntPtr buf = IntPtr.Zero;
            try
            {
                // The buffer is large enough for the whole utsname structure; its first field is
                // the system name, so reading a null-terminated string from the start yields only
                // that name.
                buf = Marshal.AllocHGlobal(8192);
                // format was from http://linux.die.net/man/2/uname
                if (uname(buf) == 0)
                {
                    string os = Marshal.PtrToStringAnsi(buf);
                    if (os == "Darwin") return true;
                }
            }
            finally
            {
                if (buf != IntPtr.Zero) Marshal.FreeHGlobal(buf);
            }
            return false;
        }
    }
}
