/*
 * Pins ComputeInt to known values and shows that case is ignored.
 */
using Xunit;

namespace ProfileStatsViewer.Tests
{
    public class HashTests
    {
        [Fact]
        public void ComputeInt_is_one_at_a_time_over_the_lower_cased_name()
        {
            // 0xCA2E9442 exceeds int.MaxValue, so the unchecked cast yields the negative int
            // ComputeInt returns.
            Assert.Equal(unchecked((int)0xCA2E9442), Hash.ComputeInt("a"));
            Assert.Equal(Hash.ComputeInt("a"), Hash.ComputeInt("A"));
            Assert.Equal(0x2D1643CE, Hash.ComputeInt("the quick brown fox jumps over the lazy dog"));
            Assert.Equal(-1258195502, Hash.ComputeInt("MP0_ADVRIFLE_DEATHS"));
        }
    }
}
