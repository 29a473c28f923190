using System.IO;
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
            new FileInfo(path).IsReadOnly = true;

            DarkNet20.System.IO.File.SetAllPermissions(path);

            Assert.False(new FileInfo(path).IsReadOnly);
            Stat stat;
            Syscall.stat(path, out stat);
            Assert.Equal(FilePermissions.ALLPERMS, stat.st_mode & FilePermissions.ALLPERMS);
        }
    }
}
