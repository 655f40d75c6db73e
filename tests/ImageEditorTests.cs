using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

[Collection("image editor")]
public class ImageEditorTests
{
    private readonly ImageEditorFixture editor;

    public ImageEditorTests(ImageEditorFixture editor)
    {
        this.editor = editor;
        editor.Call("OnClearClick", null, null);
        editor.Call("OnPenToolClick", null, null);
    }

    private LinkedList<ShapeBase> Shapes
    {
        get { return editor.Field<LinkedList<ShapeBase>>("shapes"); }
    }

    private void Open(int width, int height)
    {
        var stream = new MemoryStream();
        new Bitmap(width, height).Save(stream, ImageFormat.Png);
        stream.Position = 0;
        editor.Call("OpenFile", stream, "left.png");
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

    // The image tool asks for the file with the framework's own open dialog; the test answers it as a
    // user does, in its name box: first the folder of the picture (Open goes there), then the file name
    // (Open chooses it). Each step waits a moment: Mono's dialog locks up when it leaves a folder while
    // it still makes the thumbnails of that folder's pictures. (Saving the shape in a project needs the
    // PNG codec, looked up by a hidden MIME type: not checked here.)
    [Fact]
    public void TheImageToolPlacesTheChosenFileAtItsPixelSize()
    {
        string folder = Path.Combine(Path.GetTempPath(), "zenletix-image-tool");
        Directory.CreateDirectory(folder);
        var picture = new Bitmap(70, 40);
        using (Graphics g = Graphics.FromImage(picture))
            g.Clear(Color.Orange);
        picture.Save(Path.Combine(folder, "picture.png"), ImageFormat.Png);
        editor.Call("OnActualSizeClick", null, null);
        editor.Call("OnImageToolClick", null, null);
        var answer = new Timer { Interval = 250 };
        int waited = 0;
        Control nameBox = null;
        answer.Tick += delegate
        {
            foreach (Form open in Application.OpenForms)
                if (open.Modal && open.AcceptButton != null)
                {
                    foreach (Control box in open.Controls)
                        if (nameBox == null && box.GetType() == typeof(ComboBox) && box.Text.Length == 0)
                            nameBox = box;
                    waited++;
                    if (waited == 8 || waited == 16)
                    {
                        nameBox.Text = waited == 8 ? folder : "picture.png";
                        open.AcceptButton.PerformClick();
                    }
                    return;
                }
        };
        answer.Start();
        editor.Drag(60, 60, 90, 80);
        answer.Dispose();
        editor.Call("OnPenToolClick", null, null);

        var placed = (ImageElement) Shapes.Last.Value;
        Assert.Equal(Color.Orange.ToArgb(), ((Bitmap) placed.GetImage()).GetPixel(35, 20).ToArgb());
        RectangleF box = ShapeBase.GetRectangle(placed.GetPoints()["top-left"], placed.GetPoints()["bottom-right"]);
        Assert.Equal(new SizeF(70, 40), box.Size);
    }

    [Fact]
    public void ScrollToCropBringsAFarCropIntoView()
    {
        Open(3000, 2000);
        editor.Call("OnActualSizeClick", null, null);
        CropRegion crop = editor.Field<CropRegion>("cropRegion");
        crop.SetBounds(new RectangleF(1200, 800, 200, 100));
        var host = editor.Field<ScrollableControl>("canvasHost");
        host.HorizontalScroll.Value = 0;
        host.VerticalScroll.Value = 0;
        editor.Call("OnScrollToCropClick", null, null);
        Rectangle shown = ShapeBase.ShapeState.ToScreenRectangle(new PointF(1200, 800), new PointF(1400, 900), editor.Form.GetView());
        // The view maps picture points to the visible part of the canvas.
        Assert.True(host.ClientRectangle.Contains(shown));
        Assert.True(host.HorizontalScroll.Value > 0 && host.VerticalScroll.Value > 0);
    }

    [Fact]
    public void CentreCropCoversThePictureAndUndoPutsTheCropBack()
    {
        Open(200, 100);
        CropRegion crop = editor.Field<CropRegion>("cropRegion");
        var chosen = new RectangleF(-40, -20, 60, 30);
        crop.SetBounds(chosen);
        editor.Call("OnCenterCropClick", null, null);
        Assert.Equal(new RectangleF(-100, -50, 200, 100), crop.GetBounds());
        editor.Keys(Keys.Control | Keys.Z);
        Assert.Equal(chosen, crop.GetBounds());
    }

    [Fact]
    public void TheOptionsWindowShowsThePanelOfTheChosenTool()
    {
        editor.Call("OnLinkToolClick", null, null);
        editor.Call("OnOverlayButtonClick", null, null);
        OverlayForm overlay = OverlayForm.GetInstance();
        Assert.True(overlay.Visible);
        Assert.IsType<FillOptionsPanel>(overlay.GetCustomPanel());
        Assert.Same(overlay, overlay.GetCustomPanel().FindForm());
        overlay.Hide();
    }
}
