using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

[Collection("image editor")]
public class ImageEditorJobsTests
{
    private readonly ImageEditorFixture editor;

    public ImageEditorJobsTests(ImageEditorFixture editor)
    {
        this.editor = editor;
    }

    private static T Field<T>(object owner, string name)
    {
        return (T) owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    [Fact]
    public void StartGivesPen10AndFullOpacityFirstThenTheKeptPenSizeOpacityAndTool()
    {
        using (RegistryKey settings = Registry.CurrentUser.CreateSubKey(Defaults.LabelText))
        {
            settings.DeleteValue(StringDecoder.Lookup(1450684835), false);
            settings.DeleteValue(StringDecoder.Lookup(1450684851), false);
        }
        var first = new ImageEditorForm();
        Assert.Equal(10, Field<TrackBar>(first, "penSizeTrackBar").Value);
        Assert.Equal(255, Field<TrackBar>(first, "opacityTrackBar").Value);
        SettingsStore.Write<int>(StringDecoder.Lookup(1450684835), 14);
        SettingsStore.Write<int>(StringDecoder.Lookup(1450684851), 128);
        SettingsStore.Write<int>(StringDecoder.Lookup(1450684880), 9);
        var form = new ImageEditorForm();
        Assert.Equal(14, Field<TrackBar>(form, "penSizeTrackBar").Value);
        Assert.Equal(128, Field<TrackBar>(form, "opacityTrackBar").Value);
        Assert.True(Field<CheckBox>(form, "rectangleToolButton").Checked);
    }

    [Fact]
    public void StartRegistersTheShellCommandWithTheProgramPath()
    {
        RegistryKey key = Registry.CurrentUser.OpenSubKey(StringDecoder.Lookup(1450684749) + "\\" + StringDecoder.Lookup(1450684694)
            + "\\" + StringDecoder.Lookup(1450684898) + "\\" + StringDecoder.Lookup(1450684909));
        Assert.Contains(Environment.GetCommandLineArgs()[0], (string) key.GetValue(string.Empty));
    }

    [Fact]
    public void AboutShowsTheExceptionLauncherHandsIt()
    {
        var about = new AboutForm(new NullReferenceException("no canvas"));
        Assert.Contains("no canvas", Field<TextBox>(about, "tbInfo").Text);
    }

    [Fact]
    public void FitZoomsALargePictureDownAndASmallerOneOpenedNextToFullSize()
    {
        var stream = new MemoryStream();
        new Bitmap(2400, 1800).Save(stream, ImageFormat.Png);
        stream.Position = 0;
        editor.Call("OpenFile", stream, "large.png");
        editor.Call("OnFitClick", null, null);
        Assert.InRange(editor.Form.GetZoom(), 20, 99);
        editor.Call("OnActualSizeClick", null, null);
        Assert.Equal(100, editor.Form.GetZoom());
        stream = new MemoryStream();
        new Bitmap(120, 90).Save(stream, ImageFormat.Png);
        stream.Position = 0;
        editor.Call("OpenFile", stream, "small.png");
        Assert.Equal(100, editor.Form.GetZoom());
    }

    [Fact]
    public void AnAreaChosenInTheSelectorIsWhatTheEditorReads()
    {
        var selector = new RegionSelectForm(Screen.PrimaryScreen);
        foreach (var corner in new[] { Tuple.Create("startX", 10), Tuple.Create("startY", 20), Tuple.Create("endX", 110), Tuple.Create("endY", 70) })
            typeof(RegionSelectForm).GetField(corner.Item1, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(selector, corner.Item2);
        Assert.True(selector.TrySelectWindow());
        using (Image read = Image.FromFile(StringDecoder.Lookup(1450686326)))
            Assert.Equal(new Size(100, 50), read.Size);
    }

    [Fact]
    public void UpdateCheckReadsTheFeedAtTheConfiguredAddress()
    {
        zenletix.Properties.Settings.Default["UpdateFeedUrl"] = "http://127.0.0.1:47311/version.xml";
        var listener = new HttpListener();
        listener.Prefixes.Add("http://127.0.0.1:47311/");
        listener.Start();
        // Every editor started in the tests asks the feed too: answer each request until stopped.
        var server = new Thread(() =>
        {
            byte[] feed = System.Text.Encoding.UTF8.GetBytes("<AltaNoSoftware><Version Major=\"99\" Minor=\"0\" Build=\"0\" /></AltaNoSoftware>");
            try
            {
                while (true)
                {
                    HttpListenerContext context = listener.GetContext();
                    context.Response.OutputStream.Write(feed, 0, feed.Length);
                    context.Response.Close();
                }
            }
            catch (HttpListenerException)
            {
            }
        });
        server.IsBackground = true;
        server.Start();
        Assert.True(UpdateForm.IsUpdateAvailable());
        listener.Stop();
    }

    [Fact]
    public void TiltingInTheAdjustPanelRewarpsTheBackground()
    {
        var stream = new MemoryStream();
        var picture = new Bitmap(80, 60);
        using (Graphics g = Graphics.FromImage(picture))
            g.Clear(Color.Green);
        picture.Save(stream, ImageFormat.Png);
        stream.Position = 0;
        editor.Call("OpenFile", stream, "tilt.png");
        DisplayMonitor.GetInstance().SetHueOffset(0.5f);
        DisplayMonitor.GetInstance().SetIntensity(0.5f);
        var waited = System.Diagnostics.Stopwatch.StartNew();
        while (editor.Form.GetBackgroundBitmap().GetPixel(0, 0).A != 0 && waited.ElapsedMilliseconds < 10000)
            Application.DoEvents();
        int corner = editor.Form.GetBackgroundBitmap().GetPixel(0, 0).A;
        DisplayMonitor.GetInstance().SetHueOffset(0f);
        DisplayMonitor.GetInstance().SetIntensity(1f);
        Assert.Equal(0, corner);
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
}
