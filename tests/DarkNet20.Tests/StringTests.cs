/*
 * Checks the IsNullOrWhiteSpace extensions. A string counts when it is null, empty or only
 * whitespace, and an array counts when it is null, empty, or every element counts.
 */
using DarkNet20.System;
using Xunit;

namespace DarkNet20.Tests
{
    public class StringTests
    {
        [Fact]
        public void StringIsNullOrWhiteSpace()
        {
            Assert.True(((string)null).IsNullOrWhiteSpace());
            Assert.True("".IsNullOrWhiteSpace());
            Assert.True(" \t\n".IsNullOrWhiteSpace());
            Assert.False(" text ".IsNullOrWhiteSpace());
        }

        [Fact]
        public void StringArrayIsNullOrWhiteSpace()
        {
            Assert.True(((string[])null).IsNullOrWhiteSpace());
            Assert.True(new string[0].IsNullOrWhiteSpace());
            Assert.True(new[] { null, "", " \t" }.IsNullOrWhiteSpace());
            // A single non-blank element is enough to make the whole array report false.
            Assert.False(new[] { " ", "text" }.IsNullOrWhiteSpace());
        }
    }
}
