using System;
using Xunit;

public class PatternFilterTests
{
    [Fact]
    public void IncludesAndExcludesDecideTogether()
    {
        var filter = new PatternFilter(@"\\.cs$;-Designer;+\\.txt$");
        Assert.True(filter.IsValid("Main.cs"));
        Assert.True(filter.IsValid("notes.TXT"));
        Assert.False(filter.IsValid("Form.Designer.cs"));
        Assert.False(filter.IsValid("image.png"));
    }

    [Fact]
    public void WithoutIncludesEverythingNotExcludedPasses()
    {
        var filter = new PatternFilter("-^obj/");
        Assert.True(filter.IsValid("src/a.cs"));
        Assert.False(filter.IsValid("obj/a.cs"));
    }

    [Fact]
    public void SplitHonoursEscapesAndRejectsATrailingOne()
    {
        Assert.Equal(new[] { "a;b", "" }, PatternFilter.SplitPatterns(@"a\;b;"));
        Assert.Throws<ArgumentException>(() => PatternFilter.SplitPatterns(@"a\"));
        Assert.False(PatternFilter.AllPatternsValid("ok;-(unclosed"));
    }
}
