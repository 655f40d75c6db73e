using Xunit;

public class GapBufferTests
{
    [Fact]
    public void EditsAtSeveralPlacesKeepTheLogicalText()
    {
        var buffer = new GapBuffer();
        buffer.Append("hello world");
        buffer.Insert(5, ",");
        buffer.Remove(0, 1);
        buffer.Replace(0, 4, "Jell");
        buffer.Insert(buffer.GetLength(), new string('!', 300));
        Assert.Equal("Jell, world!", buffer.GetText(0, 12));
        Assert.Equal(311, buffer.GetLength());
        Assert.Equal(',', buffer.GetChar(4));
    }
}
