/*
 * Checks the two pin helpers: NormalizeThumb turns colon-separated hex into bare upper-case hex,
 * gives an empty string for null and throws on the wrong length, while FixedHex compares pins in
 * any case and never matches an empty one.
 */
using Xunit;

namespace IXVEZA.Tests.Agent;

public sealed class PinTests
{
    private static readonly string Upper = string.Concat(Enumerable.Repeat("AB", 32));

    [Fact]
    public void NormalizeThumbKeepsBareUppercaseHexAndRefusesWrongLength()
    {
        Assert.Equal(Upper, Program.NormalizeThumb(string.Concat(Enumerable.Repeat("ab:", 32))));
        Assert.Equal("", Program.NormalizeThumb(null));
        Assert.Throws<InvalidOperationException>(() => Program.NormalizeThumb("ab:cd"));
    }

    [Fact]
    public void FixedHexMatchesEqualPinsInAnyCaseAndNeverEmptyOnes()
    {
        Assert.True(Program.FixedHex(Upper.ToLowerInvariant(), Upper));
        Assert.False(Program.FixedHex(Upper, string.Concat(Enumerable.Repeat("CD", 32))));
        Assert.False(Program.FixedHex("", Upper));
    }
}
