using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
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
        ShapeBase read = Read(xml);

        Assert.IsType(drawn.GetType(), read);
        Assert.Equal(xml, Xml(read));
    }

    // A pen size change scales a brush stroke's stamps to fractional sizes, which its save writes as
    // they are; the stroke reads back with them, and switching its stamp keeps them.
    [Fact]
    public void ABrushStrokeWithFractionalStampSizesReadsBackAndKeepsThemOnAStampSwitch()
    {
        string size = StringDecoder.Lookup(1450693428) + "=\"" + 13.5f + "\"";
        string xml = "<shape ctype=\"dffa\" color=\"-16777216\" width=\"10\"><" + StringDecoder.Lookup(1450693410) + " "
            + StringDecoder.Lookup(1450672920) + "=\"4\" " + StringDecoder.Lookup(1450673880) + "=\"6\" " + size + " "
            + StringDecoder.Lookup(1450693436) + "=\"" + 13.5f + "\" /></shape>";
        ShapeBase read = Read(xml);
        Assert.Contains(size, Xml(read));
        foreach (Control radio in read.GetOptionsPanel().Controls[0].Controls)
            if (!((RadioButton) radio).Checked)
                ((RadioButton) radio).PerformClick();
        Assert.Contains(size, Xml(read));
    }

    // A picture saved at its own size, read while the image panel keeps the ratio mode.
    [Fact]
    public void APictureSavedInAnotherModeThanThePanelKeepsReadsBackAsSaved()
    {
        SettingsStore.Write<int>("ImageSetting", 1);
        var stream = new MemoryStream();
        new Bitmap(20, 10).Save(stream, ImageFormat.Png);
        string xml = "<shape ctype=\"9fbd3\" color=\"-16777216\" width=\"10\" original=\"False\" usesource=\"False\" absolute=\"True\">"
            + "<point name=\"top-left\" x=\"0\" y=\"0\" /><point name=\"bottom-right\" x=\"40\" y=\"20\" />"
            + "<image>" + Convert.ToBase64String(stream.ToArray()) + "</image></shape>";
        var read = (ImageElement) Read(xml);
        Assert.Equal(new Size(20, 10), read.GetImage().Size);
        Assert.Equal(new PointF(40, 20), read.GetPoints()["bottom-right"]);
    }

    private ShapeBase Read(string xml)
    {
        XPathNavigator node = new XPathDocument(new StringReader(xml)).CreateNavigator();
        node.MoveToFirstChild();
        return NodeFactory.CreateNode(editor.Form, false, node);
    }

    private static string Xml(ShapeBase shape)
    {
        var text = new StringWriter();
        using (var writer = new XmlTextWriter(text))
            shape.WriteTo(writer);
        return text.ToString();
    }
}
