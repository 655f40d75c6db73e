using System.IO;
using System.Text;
using Xunit;

public class StringTextBufferTests
{
    [Fact]
    public void StringTextBufferLoadsAFileAndEditsItsText()
    {
        string path = Path.GetTempFileName();
        try
        {
            File.WriteAllText(path, "h\u00e9llo world", new UTF8Encoding(true));
            ITextBuffer buffer = StringTextBuffer.LoadFile(path);
            Assert.Equal(11, buffer.GetLength());
            Assert.Equal('\u00e9', buffer.GetChar(1));
            buffer.Replace(6, 5, "there");
            buffer.Insert(0, ">");
            StringTextBuffer text = (StringTextBuffer)buffer;
            Assert.Equal(">h\u00e9llo there", text.GetText(0, text.GetLength()));
            Assert.Equal("there", text.GetText(7, 100));
            Assert.Equal('\0', buffer.GetChar(buffer.GetLength()));
        }
        finally
        {
            File.Delete(path);
        }
    }
}
