/*
 * Checks that ShuffledRange returns a permutation of 0..n-1 and that its order is not fixed.
 */
using System.Linq;
using System.Threading;
using Xunit;

public class RandomIndexGeneratorTests
{
    [Fact]
    public void ShuffledRangeHoldsEachIndexOnce()
    {
        // Sorting must give exactly 0..4, which rules out both repeats and gaps; a count of 0
        // gives an empty sequence.
        Assert.Equal(Enumerable.Range(0, 5), RandomIndexGenerator.ShuffledRange(5).OrderBy(i => i));
        Assert.Empty(RandomIndexGenerator.ShuffledRange(0));
    }

    [Fact]
    public void ZeroDoesNotAlwaysComeLast()
    {
        bool moved = false;
        // Retries up to ten times and stops at the first shuffle whose last element is not 0.
        for (int i = 0; i < 10 && !moved; i++)
        {
            // Each call seeds from the clock, so the calls are kept apart.
            Thread.Sleep(20);
            moved = RandomIndexGenerator.ShuffledRange(5).Last() != 0;
        }

        Assert.True(moved);
    }
}
