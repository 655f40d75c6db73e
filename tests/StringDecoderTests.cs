using Xunit;

public class StringDecoderTests
{
    // The resource behind Lookup is not in the repository: each id gets its own placeholder,
    // and equal ids give the same (cached) string, as the shapes' corner keys rely on.
    [Fact]
    public void MissingResourceGivesOnePlaceholderPerId()
    {
        string first = StringDecoder.Lookup(1450685157);
        Assert.Equal("s1450685157", first);
        Assert.Same(first, StringDecoder.Lookup(1450685157));
        Assert.NotEqual(first, StringDecoder.Lookup(1450685169));
    }
}
