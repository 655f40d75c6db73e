using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using Xunit;

public class EditorCoreTests
{
    [Fact]
    public void TextPositionsOrderByLineThenColumn()
    {
        var a = new TextPosition(7, 1);
        var b = new TextPosition(0, 2);
        Assert.True(a <= b);
        Assert.False(b <= a);
        Assert.True(b >= a);
        Assert.True(a == new TextPosition(7, 1));
        Assert.True(a != b);
        Assert.True(TextPosition.Empty.IsEmpty());
        Assert.False(a.IsEmpty());
        b.SetColumn(3);
        Assert.Equal(3, b.GetColumn());
        Assert.Equal(2, b.GetRow());
        Assert.Equal(new TextPosition(3, 2), new SearchMatch(a, b).GetEnd());
    }

    [Fact]
    public void RegistryFindsTheEmbeddedHighlightingDefinitions()
    {
        ConfigRegistry.GetInstance().AddDefinitionProvider(new EmbeddedDefinitionLoader());
        foreach (string name in new[] { "SYNTAX_NAME_CS", "SYNTAX_NAME_XML" })
        {
            KeyValuePair<ConfigKey, IXmlReaderFactory> found = ConfigRegistry.GetInstance().Find(name);
            Assert.NotNull(found.Key);
            Assert.Equal(name, found.Key.GetName());
            XmlTextReader reader = found.Value.OpenDefinitionReader(found.Key);
            reader.MoveToContent();
            Assert.Equal(XmlNodeType.Element, reader.NodeType);
            reader.Close();
        }
        Assert.Null(ConfigRegistry.GetInstance().Find("SYNTAX_NAME_NONE").Key);
    }

    [Fact]
    public void TooltipTextIsMeasuredStackedAndDrawnInItsFinalArea()
    {
        using (var bitmap = new Bitmap(300, 200))
        using (Graphics g = Graphics.FromImage(bitmap))
        using (var font = new Font(FontFamily.GenericSansSerif, 12f))
        {
            g.Clear(Color.White);
            var first = new TextContentMeasurer(g, font, "first line");
            var second = new TextContentMeasurer(g, font, "second");
            second.SetTextColor(Color.Black);
            first.SetTextColor(Color.Black);
            var stack = new StackLayout(g, false, first, second);
            stack.SetAvailableSize(new SizeF(300, 200));
            SizeF size = stack.GetMeasuredSize();
            Assert.True(size.Height >= first.GetMeasuredSize().Height + second.GetMeasuredSize().Height - 1);
            Assert.True(size.Width >= first.GetMeasuredSize().Width);
            stack.SetFinalSize(size);
            stack.Draw(new PointF(0, 0));
            bool inked = false;
            for (int x = 0; x < (int)size.Width && !inked; x++)
                for (int y = 0; y < (int)size.Height && !inked; y++)
                    inked = bitmap.GetPixel(x, y).R < 128;
            Assert.True(inked);
        }
    }
}
