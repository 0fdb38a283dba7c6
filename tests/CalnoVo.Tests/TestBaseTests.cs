/*
 * Checks that QUARARIA_TestBase.commaStringToArray parses a comma list into nullable ints, returns
 * null for null or empty text, and throws FormatException on an empty item.
 */
using System;
using CalnoVo.Utility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CalnoVo.Tests
{
    public class TestBaseTests
    {
        [Fact]
        public void CommaStringToArray_KeepsTheRulesItsCommentStates()
        {
            // Spaces after commas are allowed, so " 7" parses as 7.
            Assert.Equal(new int?[] { 3, 7, 12 }, QUARARIA_TestBase.commaStringToArray("3, 7,12"));
            Assert.Null(QUARARIA_TestBase.commaStringToArray(null));
            Assert.Null(QUARARIA_TestBase.commaStringToArray(""));
            Assert.Throws<FormatException>(() => QUARARIA_TestBase.commaStringToArray("1,,2"));
        }
    }
}
