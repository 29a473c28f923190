/*
 * Expects the detected platform to be Linux, so this passes only on Linux hosts.
 */
using DarkNet20.System;
using Xunit;

namespace DarkNet20.Tests
{
    public class OSTests
    {
        [Fact]
        public void PlatformIsLinuxHere()
        {
            Assert.Equal(PlatformID.Linux, OS.Platform);
        }
    }
}
