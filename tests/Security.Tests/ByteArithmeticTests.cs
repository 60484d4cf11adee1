/*
 * Checks that AddKey adds the key bytes cyclically with wraparound, that SubtractKey undoes it,
 * that Complement inverts every bit, and that an empty key throws.
 */
using System;
using Xunit;

public class ByteArithmeticTests
{
    [Fact]
    public void AddKeyWrapsAndIsUndoneBySubtractKey()
    {
        byte[] key = { 10, 1 };
        byte[] data = ByteArithmetic.AddKey(new byte[] { 250, 0, 5 }, key);

        // 250+10=260 wraps to 4, 0+1=1, and the key restarts so 5+10=15.
        Assert.Equal(new byte[] { 4, 1, 15 }, data);
        Assert.Equal(new byte[] { 250, 0, 5 }, ByteArithmetic.SubtractKey(data, key));
    }

    [Fact]
    public void ComplementTwiceRestores()
    {
        byte[] data = ByteArithmetic.Complement(new byte[] { 0x0F });

        Assert.Equal(new byte[] { 0xF0 }, data);
        Assert.Equal(new byte[] { 0x0F }, ByteArithmetic.Complement(data));
    }

    [Fact]
    public void EmptyKeyThrows()
    {
        Assert.Throws<IndexOutOfRangeException>(() => ByteArithmetic.AddKey(new byte[] { 1 }, new byte[0]));
    }
}
