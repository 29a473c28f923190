/*
 * Checks AssemblyDirectory.Get in three cases. With no argument, it names the folder that holds
 * DarkNet20.dll. A null assembly yields an empty string. An in-memory dynamic assembly makes it
 * throw FailedAcquiringAssemblyDirectory, with the NotSupportedException that caused it kept as
 * the inner exception.
 */
using System;
using System.IO;
using System.Reflection;
using System.Reflection.Emit;
using AssemblyDirectory = DarkNet20.System.IO.AssemblyDirectory;
using FailedAcquiringAssemblyDirectory = DarkNet20.System.IO.FailedAcquiringAssemblyDirectory;
using Xunit;

namespace DarkNet20.Tests
{
    public class AssemblyDirectoryTests
    {
        [Fact]
        public void GetIsTheFolderOfTheLibrary()
        {
            Assert.True(File.Exists(Path.Combine(AssemblyDirectory.Get(), "DarkNet20.dll")));
        }

        [Fact]
        public void GetOfNullIsEmpty()
        {
            Assert.Equal("", AssemblyDirectory.Get(null));
        }

        [Fact]
        public void DynamicAssemblyThrowsWithTheCause()
        {
            // AssemblyBuilderAccess.Run keeps the assembly in memory only, so it has no file on
            // disk to locate.
            AssemblyBuilder dynamic = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("Dynamic"), AssemblyBuilderAccess.Run);

            var exception = Assert.Throws<FailedAcquiringAssemblyDirectory>(() => AssemblyDirectory.Get(dynamic));

            Assert.IsType<NotSupportedException>(exception.InnerException);
        }
    }
}
