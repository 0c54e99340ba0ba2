using NORRIRA.Empsl.Runtime;
using Xunit;

public unsafe class ValueSlotTests
{
    // A one-byte value slot: the value, then its flag byte (4 absent, 2 changed, 8 expires).
    private static byte CommitAndRead(byte flag)
    {
        byte* slot = stackalloc byte[2];
        slot[0] = 7;
        slot[1] = flag;
        Module1.acm((ak*)slot);
        return slot[1];
    }

    [Fact]
    public void CommitClearsChangedAndExpiresMarkedValues()
    {
        Assert.Equal(0, CommitAndRead(2));
        Assert.Equal(4, CommitAndRead(8 | 2));
    }

    [Fact]
    public void InvalidateMarksPresentValuesOnly()
    {
        byte* slot = stackalloc byte[2];
        slot[1] = 0;
        Assert.True(Module1.acn((ak*)slot));
        Assert.Equal(6, slot[1]);
        slot[1] = 4;
        Assert.False(Module1.acn((ak*)slot));
        Assert.Equal(4, slot[1]);
    }
}
