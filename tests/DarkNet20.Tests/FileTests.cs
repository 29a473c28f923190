/*
 * Checks that File.SetAllPermissions makes a read-only temporary file writable with rwx for every
 * user and no special bits, reading the mode natively through Mono.Unix, and that it throws
 * AllPermissionsSetFailedException when chmod fails.
 */
using System.IO;
using DarkNet20.System.IO;
using Mono.Unix.Native;
using Xunit;

namespace DarkNet20.Tests
{
    public class FileTests
    {
        [Fact]
        public void SetAllPermissionsClearsReadOnlyAndGivesAllPermissions()
        {
            string path = Path.GetTempFileName();
            // Starting read-only lets the first assertion show that SetAllPermissions cleared the
            // flag.
            new FileInfo(path).IsReadOnly = true;

            DarkNet20.System.IO.File.SetAllPermissions(path);

            Assert.False(new FileInfo(path).IsReadOnly);
            Stat stat;
            Syscall.stat(path, out stat);
            // rwx for everyone, without setuid, setgid or sticky
            Assert.Equal(FilePermissions.ACCESSPERMS, stat.st_mode & FilePermissions.ALLPERMS);
        }

        [Fact]
        public void SetAllPermissionsReportsAFailedChmod()
        {
            // a link to a missing file: chmod fails, natively and as a command
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            // The target is a fresh random name that nothing creates, so the link dangles.
            Syscall.symlink(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), path);

            Assert.Throws<AllPermissionsSetFailedException>(() => DarkNet20.System.IO.File.SetAllPermissions(path));
        }
    }
}
