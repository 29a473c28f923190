/*
 * Each test runs a shell command that writes a marker file at a random temporary path, waits for
 * the process to exit, and then treats the marker's existence as proof that the program ran.
 */
using System.Diagnostics;
using System.IO;
using Mono.Unix.Native;
using Xunit;

namespace DarkNet20.Tests
{
    public class ProcessTests
    {
        private readonly string marker = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        [Fact]
        public void AppBundleNameRunsDirectlyOnLinux()
        {
            // Despite the bundle-style .app name, on Linux the script itself is started, which
            // needs the owner execute bit set below.
            string script = marker + ".app";
            File.WriteAllText(script, "#!/bin/sh\necho ran > '" + marker + "'\n");
            Syscall.chmod(script, FilePermissions.S_IRWXU);

            DarkNet20.System.Diagnostics.Process.StartApplication(script).WaitForExit();

            Assert.True(File.Exists(marker));
        }

        [Fact]
        public void GivenStartInfoArgumentsReachTheProgram()
        {
            var startInfo = new ProcessStartInfo { Arguments = "-c \"echo ran > '" + marker + "'\"" };

            DarkNet20.System.Diagnostics.Process.StartApplication("/bin/sh", startInfo).WaitForExit();

            Assert.True(File.Exists(marker));
        }
    }
}
