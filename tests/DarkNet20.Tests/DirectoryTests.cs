/*
 * Exercises the library's Directory.Copy under a random temporary folder and records every
 * progress callback in a list, so the exact sequence can be compared. xUnit creates a new instance
 * of the class for each test, so root and reports are never shared between tests.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace DarkNet20.Tests
{
    public class DirectoryTests
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        /// <summary>
        /// Each entry is a path and fraction pair, and a null path marks the opening and closing
        /// reports.
        /// </summary>
        private readonly List<KeyValuePair<string, float>> reports = new List<KeyValuePair<string, float>>();

        private void Report(string path, float fraction)
        {
            reports.Add(new KeyValuePair<string, float>(path, fraction));
        }

        [Fact]
        public void CopiesTreeAndReportsProgress()
        {
            string source = Path.Combine(root, "source");
            string destination = Path.Combine(root, "destination");
            Directory.CreateDirectory(Path.Combine(source, "sub"));
            string rootFile = Path.Combine(source, "a.txt");
            string subFile = Path.Combine(Path.Combine(source, "sub"), "b.txt");
            File.WriteAllText(rootFile, "root file");
            File.WriteAllText(subFile, "sub file");

            DarkNet20.System.IO.Directory.Copy(source, destination, Report);

            Assert.Equal("root file", File.ReadAllText(Path.Combine(destination, "a.txt")));
            Assert.Equal("sub file", File.ReadAllText(Path.Combine(Path.Combine(destination, "sub"), "b.txt")));
            // With two files, each file reports how many files were already copied out of two:
            // a.txt gives 0/2 = 0 and b.txt gives 1/2 = 0.5. These sit between null-path reports
            // of 0 and 1.
            Assert.Equal(new[]
            {
                new KeyValuePair<string, float>(null, 0f),
                new KeyValuePair<string, float>(rootFile, 0f),
                new KeyValuePair<string, float>(subFile, 0.5f),
                new KeyValuePair<string, float>(null, 1f)
            }, reports);
        }

        [Fact]
        public void BlankPathCopiesAndReportsNothing()
        {
            string destination = Path.Combine(root, "destination");

            // A whitespace source or an empty destination is skipped entirely, so nothing is
            // created and not even the opening report is made.
            DarkNet20.System.IO.Directory.Copy(" ", destination, Report);
            DarkNet20.System.IO.Directory.Copy(root, "", Report);

            Assert.False(Directory.Exists(destination));
            Assert.Empty(reports);
        }
    }
}
