/*
 * With false, splitting happens on spaces and empty pieces are dropped; with true, every
 * non-letter ends a piece and empty pieces are kept.
 */
using Xunit;

public class WordSplitterTests
{
    [Fact]
    public void SplitsOnSpacesOrOnNonLetters()
    {
        Assert.Equal(new[] { "ab,", "c1" }, WordSplitter.Split("  ab, c1 ", false));
        Assert.Equal(new[] { "ab", "", "c", "" }, WordSplitter.Split("ab, c1", true));
    }
}
