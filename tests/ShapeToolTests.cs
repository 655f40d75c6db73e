using System.Collections.Generic;
using System.IO;
using System.Xml;
using System.Xml.XPath;
using Xunit;

[Collection("image editor")]
public class ShapeToolTests
{
    private readonly ImageEditorFixture editor;

    public ShapeToolTests(ImageEditorFixture editor)
    {
        this.editor = editor;
        editor.Call("OnClearClick", null, null);
    }

    // Each tool draws its shape by a drag; WriteTo's XML comes back through NodeFactory as the same
    // shape, as a saved project's shapes do.
    [Theory]
    [InlineData("OnPenToolClick")]
    [InlineData("OnMarkerToolClick")]
    [InlineData("OnLinkToolClick")]
    [InlineData("OnRegionToolClick")]
    [InlineData("OnLineToolClick")]
    [InlineData("OnScaleToolClick")]
    [InlineData("OnRectangleToolClick")]
    public void EachToolDrawsAShapeThatReadsBackFromXml(string tool)
    {
        editor.Call(tool, null, null);
        editor.Drag(50, 60, 150, 130);
        var shapes = editor.Field<LinkedList<ShapeBase>>("shapes");
        Assert.Single(shapes);
        ShapeBase drawn = shapes.First.Value;
        string xml = Xml(drawn);
        XPathNavigator node = new XPathDocument(new StringReader(xml)).CreateNavigator();
        node.MoveToFirstChild();
        ShapeBase read = NodeFactory.CreateNode(editor.Form, false, node);

        Assert.IsType(drawn.GetType(), read);
        Assert.Equal(xml, Xml(read));
    }

    private static string Xml(ShapeBase shape)
    {
        var text = new StringWriter();
        using (var writer = new XmlTextWriter(text))
            shape.WriteTo(writer);
        return text.ToString();
    }
}
