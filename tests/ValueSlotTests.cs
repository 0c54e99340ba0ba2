using Xunit;

public class ValueSlotTests
{
    [Fact]
    public void Placeholder() { }
}
