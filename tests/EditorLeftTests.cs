using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[Collection("editor")]
public class EditorLeftTests
{
    private readonly EditorFixture editor;

    public EditorLeftTests(EditorFixture editor)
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

    // The settings window opened from the editor keeps the JPEG quality in the store; a new start reads
    // it back, and the JPEG encoder saves with it (a low quality gives a smaller file).
    [Fact]
    public void TheJpegQualitySetInSettingsIsKeptAndUsedBySaving()
    {
        var picture = new Bitmap(120, 120);
        for (int x = 0; x < 120; x++)
            for (int y = 0; y < 120; y++)
                picture.SetPixel(x, y, Color.FromArgb((x * 37 + y * 11) % 256, (x * y) % 256, (y * 53) % 256));
        editor.Call("OnSettingsClick", null, null);
        SettingsForm settings = SettingsForm.GetInstance();
        Assert.True(settings.Visible);
        Field<NumericUpDown>(settings, "qualityBox").Value = 95;
        long high = JpegLength(picture);
        Field<NumericUpDown>(settings, "qualityBox").Value = 10;
        settings.Hide();
        typeof(SettingsForm).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
        Assert.Equal(10, SettingsForm.GetInstance().GetSelectedFontSize());
        Assert.True(JpegLength(picture) < high);
        Field<NumericUpDown>(SettingsForm.GetInstance(), "qualityBox").Value = 90;
    }

    private static long JpegLength(Bitmap picture)
    {
        var encoder = new QualityImageEncoder();
        var stream = new MemoryStream();
        picture.Save(stream, encoder.GetCodecInfo(), encoder.GetEncoderParameters());
        return stream.Length;
    }

    private static T Field<T>(object owner, string name)
    {
        return (T) owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }
}
