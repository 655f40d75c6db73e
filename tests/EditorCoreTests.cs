using System.Collections.Generic;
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
}
