using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using ICSharpCode.SharpZipLib.Zip;
using ObmeNex.Views.Image;
using Xunit;

public class ViewerTests
{
    private static string TempFile(string extension)
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
    }

    private static Bitmap Halves(int width, int height)
    {
        var picture = new Bitmap(width, height);
        using (Graphics g = Graphics.FromImage(picture))
        {
            g.Clear(Color.Red);
            g.FillRectangle(Brushes.Blue, width / 2, 0, width - width / 2, height);
        }
        return picture;
    }

    [Fact]
    public void EachExtensionFindsTheViewerThatServesIt()
    {
        Assert.Equal(typeof(ImageView), BaseDocumentForm.FindViewerType("shot.PNG"));
        Assert.Equal(typeof(ObmeNex.Views.Pages.PagesView), BaseDocumentForm.FindViewerType("letter.pages"));
        Assert.Equal(typeof(IconViewer), BaseDocumentForm.FindViewerType("app.ico"));
        Assert.Equal(typeof(SvgViewer), BaseDocumentForm.FindViewerType("logo.svg"));
        Assert.Null(BaseDocumentForm.FindViewerType("notes.zzz"));
    }

    [Fact]
    public void ImageViewRotatesClockwiseAndSavesInTheFilesFormat()
    {
        string path = TempFile(".png");
        Halves(40, 20).Save(path, ImageFormat.Png);
        var view = new ImageView();
        view.Open(path);
        typeof(ImageView).GetMethod("rotateClockwisebarButtonItem_ItemClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, new object[] { null, null });
        view.Save();
        using (var saved = new Bitmap(path))
        {
            Assert.Equal(new Size(20, 40), saved.Size);
            Assert.Equal(Color.Red.ToArgb(), saved.GetPixel(10, 5).ToArgb());
            Assert.Equal(Color.Blue.ToArgb(), saved.GetPixel(10, 35).ToArgb());
        }
    }

    [Fact]
    public void PagesViewShowsTheDocumentsThumbnail()
    {
        string path = TempFile(".pages");
        using (var zip = new ZipOutputStream(File.Create(path)))
        {
            zip.PutNextEntry(new ZipEntry("QuickLook/Thumbnail.jpg"));
            Halves(30, 18).Save(zip, ImageFormat.Jpeg);
            zip.CloseEntry();
        }
        var view = new ObmeNex.Views.Pages.PagesView();
        view.Open(path);
        Assert.Equal(new Size(30, 18), view.Image.Size);
    }

    [Fact]
    public void IconAndSvgViewersDrawTheirFiles()
    {
        string icon = TempFile(".ico");
        using (var stream = File.Create(icon))
            Icon.FromHandle(Halves(16, 16).GetHicon()).Save(stream);
        var icons = new IconViewer();
        icons.Open(icon);
        Assert.Equal(new Size(16, 16), icons.GetCurrentImage().Size);

        string svg = TempFile(".svg");
        File.WriteAllText(svg, "<svg xmlns=\"http://www.w3.org/2000/svg\" width=\"30\" height=\"10\"><rect width=\"30\" height=\"10\" fill=\"red\"/></svg>");
        var drawings = new SvgViewer();
        drawings.Open(svg);
        Assert.Equal(new Size(60, 20), drawings.GetCurrentImage().Size);
    }
}
