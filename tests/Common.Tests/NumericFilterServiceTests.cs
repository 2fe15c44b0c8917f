/*
 * NumericFilterService parses comma-separated numbers and inclusive ranges, with spaces allowed,
 * and Pass accepts a number lying in any section. The constructor rejects malformed text with
 * ArgumentException.
 */
using System;
using System.Linq;
using Talrovel.Common.Services;
using Xunit;

namespace Common.Tests
{
    public class NumericFilterServiceTests
    {
        [Fact]
        public void PassesNumbersOfAnySection()
        {
            var filter = new NumericFilterService("1-3, 7,10 - 11");

            // Over 0 to 12, "1-3" passes 1, 2 and 3, so both range ends are inclusive; 0 and 12
            // pass no section.
            Assert.Equal(new[] { 1, 2, 3, 7, 10, 11 }, Enumerable.Range(0, 13).Where(filter.Pass));
        }

        [Theory]
        [InlineData("")]
        [InlineData("1,,3")]
        [InlineData("a")]
        [InlineData("1-2-3")]
        [InlineData("-4")]
        public void RejectsTextThatIsNoNumberOrRange(string filter)
        {
            Assert.Throws<ArgumentException>(() => new NumericFilterService(filter));
        }
    }
}
