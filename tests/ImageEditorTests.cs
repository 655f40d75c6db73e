using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Xunit;

[Collection("editor")]
public class ImageEditorTests
{
    private readonly EditorFixture editor;

    public ImageEditorTests(EditorFixture editor)
    {
        this.editor = editor;
        editor.Call("OnClearClick", null, null);
        editor.Call("OnPenToolClick", null, null);
    }

    private LinkedList<ShapeBase> Shapes
    {
        get { return editor.Field<LinkedList<ShapeBase>>("shapes"); }
    }

    [Fact]
    public void DrawingAShapeCanBeUndoneAndRedone()
    {
        editor.Drag(40, 40, 120, 90);
        Assert.Single(Shapes);
        ShapeBase drawn = Shapes.First.Value;
        Assert.Contains(drawn.GetDisplayName(), editor.Field<UndoRedoStack>("history").GetUndoText());
        editor.Keys(Keys.Control | Keys.Z);
        Assert.Empty(Shapes);
        editor.Keys(Keys.Control | Keys.Y);
        Assert.Same(drawn, Shapes.First.Value);
    }

    [Fact]
    public void DeleteRemovesTheSelectedShapeAndUndoPutsItBackInItsPlace()
    {
        editor.Drag(40, 40, 120, 90);
        editor.Drag(60, 150, 160, 180);
        ShapeBase first = Shapes.First.Value;
        editor.Drag(80, 65, 80, 65);
        editor.Keys(Keys.Delete);
        Assert.Single(Shapes);
        editor.Keys(Keys.Control | Keys.Z);
        Assert.Same(first, Shapes.First.Value);
        Assert.Equal(2, Shapes.Count);
    }

    [Fact]
    public void AnOpenedImageBecomesTheBackgroundAndTheCopiedRendering()
    {
        var picture = new Bitmap(64, 48);
        using (Graphics g = Graphics.FromImage(picture))
            g.Clear(Color.Blue);
        var stream = new MemoryStream();
        picture.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
        stream.Position = 0;
        editor.Call("OpenFile", stream, "shot.png");
        Assert.Equal(new Size(64, 48), editor.Form.GetBackgroundBitmap().Size);
        var rendered = (Bitmap) editor.Form.GetRenderedImage();
        Assert.Equal(Color.Blue.ToArgb(), rendered.GetPixel(rendered.Width / 2, rendered.Height / 2).ToArgb());
    }

    [Fact]
    public void AHandleClickedInPlaceDoesNotFollowTheMouseAfterwards()
    {
        editor.Call("OnRectangleToolClick", null, null);
        editor.Drag(40, 40, 120, 90);
        ShapeBase drawn = Shapes.First.Value;
        var before = new Dictionary<string, PointF>(drawn.GetPoints());
        editor.Drag(120, 90, 120, 90);
        editor.Call("OnCanvasMouseMove", editor.Field<object>("canvas"), new MouseEventArgs(MouseButtons.None, 0, 200, 160, 0));
        Assert.Equal(before, drawn.GetPoints());
    }

    // Mono's X11 clipboard gives no image back to the same process (GetImage is null), so only the
    // copy side is checked here; the clipboard timer's ContainsImage must still work after a copy.
    [Fact]
    public void CopyPutsTheRenderingOnTheClipboard()
    {
        editor.Drag(40, 40, 120, 90);
        editor.Keys(Keys.Control | Keys.C);
        Assert.True(Clipboard.ContainsImage());
    }

    [Fact]
    public void BringToFrontMovesTheSelectedShapeOnTopAndUndoPutsItBack()
    {
        editor.Drag(40, 40, 120, 90);
        editor.Drag(60, 150, 160, 180);
        ShapeBase first = Shapes.First.Value;
        editor.Drag(80, 65, 80, 65);
        editor.Call("OnBringToFrontClick", null, null);
        Assert.Same(first, Shapes.Last.Value);
        editor.Keys(Keys.Control | Keys.Z);
        Assert.Same(first, Shapes.First.Value);
    }

    [Fact]
    public void OpacityAndPenSizeApplyToTheSelectedShape()
    {
        editor.Drag(40, 40, 120, 90);
        ShapeBase drawn = Shapes.First.Value;
        editor.Field<TrackBar>("opacityTrackBar").Value = 100;
        editor.Call("OnOpacityChanged", null, null);
        editor.Field<TrackBar>("penSizeTrackBar").Value = 16;
        editor.Call("OnPenSizeChanged", null, null);
        Assert.Equal(100, drawn.GetColor().A);
        Assert.Equal(16, drawn.GetPenSize());
    }

    [Fact]
    public void ACropHandleDraggedWithTheCropToolCanBeUndone()
    {
        var stream = new MemoryStream();
        new Bitmap(200, 100).Save(stream, System.Drawing.Imaging.ImageFormat.Png);
        stream.Position = 0;
        editor.Call("OpenFile", stream, "crop.png");
        editor.Call("OnCropToolClick", null, null);
        CropRegion crop = editor.Field<CropRegion>("cropRegion");
        RectangleF before = crop.GetBounds();
        Rectangle screen = ShapeBase.ShapeState.ToScreenRectangle(new PointF(before.Left, before.Top), new PointF(before.Right, before.Bottom), editor.Form.GetView());
        editor.Drag(screen.Right, screen.Bottom, screen.Right - 30, screen.Bottom - 20);
        Assert.NotEqual(before, crop.GetBounds());
        editor.Keys(Keys.Control | Keys.Z);
        Assert.Equal(before, crop.GetBounds());
        editor.Call("OnPenToolClick", null, null);
    }

    [Fact]
    public void TheTextToolTakesWhatIsTypedInItsBox()
    {
        editor.Call("OnTextToolClick", null, null);
        editor.Drag(40, 40, 200, 90);
        var note = (TextAnnotation) Shapes.Last.Value;
        LostFocusTextBox box = null;
        foreach (Control control in editor.Field<Control>("canvas").Controls)
            box = control as LostFocusTextBox ?? box;
        box.Text = "call the team";
        editor.Drag(300, 300, 300, 300);
        Assert.Equal("call the team", note.GetText());
        editor.Call("OnPenToolClick", null, null);
    }
}
