using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using Xunit;

// Each viewer prints through the document window's menu to the default printer: the cups-pdf
// queue that .ci/run sets up, which writes every job as a PDF into ~/PDF.
public class PrintTests
{
    private static string TempFile(string extension)
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
    }

    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    // Opens the file in the document window with the viewer that serves its extension.
    private static BaseDocumentForm Open(string path)
    {
        var form = new BaseDocumentForm(path, BaseDocumentForm.FindViewerType(path));
        form.Show();
        Application.DoEvents();
        return form;
    }

    // The letters of a text as the PDF gives them back: the printer sets ligatures (fi) and leaves
    // no space characters between the words.
    private static string Letters(string text)
    {
        return new string(text.Normalize(NormalizationForm.FormKC).Where(c => !char.IsWhiteSpace(c)).ToArray());
    }

    private static void AssertPrinted(string expected, string page)
    {
        Assert.Contains(Letters(expected), page);
    }

    // Runs the print command and returns the letters of each page of the PDF that the printer wrote.
    private static List<string> PrintedPages(Action print, List<int> images = null)
    {
        string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "PDF");
        var before = new HashSet<string>(Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf") : new string[0]);
        print();
        DateTime end = DateTime.Now.AddSeconds(60);
        while (true)
        {
            string printed = Directory.Exists(folder) ? Directory.GetFiles(folder, "*.pdf").FirstOrDefault(f => !before.Contains(f)) : null;
            if (printed != null)
            {
                try
                {
                    List<string> pages;
                    List<int> pictures;
                    using (PdfDocument pdf = PdfDocument.Open(printed))
                    {
                        pages = pdf.GetPages().Select(p => Letters(p.Text)).ToList();
                        pictures = pdf.GetPages().Select(p => p.GetImages().Count()).ToList();
                    }
                    File.Delete(printed);
                    if (images != null)
                        images.AddRange(pictures);
                    return pages;
                }
                catch (Exception) when (DateTime.Now < end)
                {
                    // The printer is still writing the file.
                }
            }
            Assert.True(DateTime.Now < end, "no PDF came from the printer in " + folder);
            Thread.Sleep(200);
        }
    }

    [Fact]
    public void ImageViewPrintsThePictureAfterThePrintDialog()
    {
        string path = TempFile(".png");
        using (var picture = new Bitmap(60, 40))
        {
            using (Graphics g = Graphics.FromImage(picture))
                g.Clear(Color.Blue);
            picture.Save(path, ImageFormat.Png);
        }
        using (BaseDocumentForm form = Open(path))
        {
            // Presses the print dialog's Print (OK) button as soon as the dialog shows.
            User.Answer(f => f.Modal && f.AcceptButton != null, dialog => dialog.AcceptButton.PerformClick());
            var images = new List<int>();
            PrintedPages(() => Field<ToolStripMenuItem>(form, "printItem").PerformClick(), images);
            Assert.Equal(new[] { 1 }, images);
        }
    }

    [Fact]
    public void RtfViewerQuickPrintsItsText()
    {
        string path = TempFile(".rtf");
        File.WriteAllText(path, @"{\rtf1\ansi{\fonttbl{\f0 Arial;}}\f0\fs24 Quarterly report\par Sales grew\par}");
        using (BaseDocumentForm form = Open(path))
        {
            List<string> pages = PrintedPages(() => Field<ToolStripMenuItem>(form, "quickPrintItem").PerformClick());
            Assert.Single(pages);
            AssertPrinted("Quarterly report", pages[0]);
            AssertPrinted("Sales grew", pages[0]);
        }
    }

    [Fact]
    public void SpreadsheetViewerPrintsTheSheetsRows()
    {
        string path = TempFile(".xlsx");
        GridViewerTests.WriteWorkbook(path);
        using (BaseDocumentForm form = Open(path))
        {
            List<string> pages = PrintedPages(() => Field<ToolStripMenuItem>(form, "printItem").PerformClick());
            Assert.Single(pages);
            AssertPrinted("apple 3", pages[0]);
            AssertPrinted("pear, ripe 5", pages[0]);
        }
    }

    [Fact]
    public void PdfViewerQuickPrintsEachPage()
    {
        string path = TempFile(".pdf");
        var builder = new PdfDocumentBuilder();
        PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(Standard14Font.Helvetica);
        foreach (string text in new[] { "first sheet", "second sheet" })
            builder.AddPage(PageSize.Letter).AddText(text, 24, new UglyToad.PdfPig.Core.PdfPoint(72, 700), font);
        File.WriteAllBytes(path, builder.Build());
        using (BaseDocumentForm form = Open(path))
        {
            List<string> pages = PrintedPages(() => Field<ToolStripMenuItem>(form, "quickPrintItem").PerformClick());
            Assert.Equal(2, pages.Count);
            AssertPrinted("first sheet", pages[0]);
            AssertPrinted("second sheet", pages[1]);
        }
    }

    [Fact]
    public void CodeFileViewerQuickPrintsTheCode()
    {
        string path = TempFile(".cs");
        File.WriteAllText(path, "class Printed\n{\n    int count;\n}\n");
        using (BaseDocumentForm form = Open(path))
        {
            List<string> pages = PrintedPages(() => Field<ToolStripMenuItem>(form, "quickPrintItem").PerformClick());
            Assert.Single(pages);
            AssertPrinted("class Printed", pages[0]);
            AssertPrinted("int count;", pages[0]);
        }
    }

    [Fact]
    public void CodeFileViewerQuickPrintsAfterAPrintPreview()
    {
        string path = TempFile(".cs");
        File.WriteAllText(path, "class Previewed {}\n");
        using (BaseDocumentForm form = Open(path))
        {
            User.Answer(f => f is PrintPreviewDialog, preview => preview.Close());
            Field<ToolStripMenuItem>(form, "previewItem").PerformClick();
            List<string> pages = PrintedPages(() => Field<ToolStripMenuItem>(form, "quickPrintItem").PerformClick());
            AssertPrinted("class Previewed {}", Assert.Single(pages));
        }
    }

    private static byte[] Jpeg(int width, int height)
    {
        using (var picture = new Bitmap(width, height))
        using (var stream = new MemoryStream())
        {
            using (Graphics g = Graphics.FromImage(picture))
                g.Clear(Color.Red);
            picture.Save(stream, ImageFormat.Jpeg);
            return stream.ToArray();
        }
    }

    // One IFD entry a row: tag, type (1 byte, 2 ASCII, 3 short, 4 long), count, and the value, or
    // the offset of the value where it takes more than four bytes.
    private static void WriteIfd(BinaryWriter writer, int[,] entries, int next)
    {
        writer.Write((ushort)entries.GetLength(0));
        for (int i = 0; i < entries.GetLength(0); i++)
        {
            writer.Write((ushort)entries[i, 0]);
            writer.Write((ushort)entries[i, 1]);
            writer.Write(entries[i, 2]);
            writer.Write(entries[i, 3]);
        }
        writer.Write(next);
    }

    // A DNG as cameras write it, made small: IFD0 the camera's JPEG preview, its sub-IFD a 64 x 64
    // Bayer raw of 16-bit zeros (RGGB), which dcraw takes for a "Zen Test" camera's picture.
    private static void WriteDng(string path, byte[] preview)
    {
        byte[] camera = Encoding.ASCII.GetBytes("Zen Test\0\0");
        int rawIfd = 8 + 2 + 12 * 12 + 4;
        int cameraOffset = rawIfd + 2 + 12 * 12 + 4;
        int previewOffset = cameraOffset + camera.Length;
        int rawOffset = previewOffset + preview.Length;
        using (var writer = new BinaryWriter(File.Create(path)))
        {
            writer.Write(new byte[] { (byte)'I', (byte)'I', 42, 0 });
            writer.Write(8);
            WriteIfd(writer, new int[,] { { 254, 4, 1, 1 }, { 256, 3, 1, 16 }, { 257, 3, 1, 12 }, { 258, 3, 1, 8 }, { 259, 3, 1, 7 }, { 262, 3, 1, 6 },
                { 273, 4, 1, previewOffset }, { 277, 3, 1, 3 }, { 279, 4, 1, preview.Length }, { 330, 4, 1, rawIfd },
                { 50706, 1, 4, 0x0401 }, { 50708, 2, 9, cameraOffset } }, 0);
            WriteIfd(writer, new int[,] { { 254, 4, 1, 0 }, { 256, 3, 1, 64 }, { 257, 3, 1, 64 }, { 258, 3, 1, 16 }, { 259, 3, 1, 1 }, { 262, 3, 1, 32803 },
                { 273, 4, 1, rawOffset }, { 277, 3, 1, 1 }, { 278, 4, 1, 64 }, { 279, 4, 1, 64 * 64 * 2 },
                { 33421, 3, 2, 0x00020002 }, { 33422, 1, 4, 0x02010100 } }, 0);
            writer.Write(camera);
            writer.Write(preview);
            writer.Write(new byte[64 * 64 * 2]);
        }
    }

    [Fact]
    public void RawImageViewerShowsThePreviewThatDcrawTakesOut()
    {
        string path = TempFile(".dng");
        WriteDng(path, Jpeg(16, 12));
        Assert.Equal(typeof(RawImageViewer), BaseDocumentForm.FindViewerType(path));
        using (BaseDocumentForm form = Open(path))
        {
            var viewer = (RawImageViewer)form.GetHost().GetViewer();
            Assert.Equal(new Size(16, 12), viewer.GetCurrentImage().Size);
        }
    }

    [Fact]
    public void ImageArchiveViewerShowsThePreviewOfATarGz()
    {
        string path = TempFile(".pages");
        byte[] preview = Jpeg(30, 18);
        using (var tar = new TarOutputStream(new GZipOutputStream(File.Create(path)), Encoding.UTF8))
        {
            TarEntry entry = TarEntry.CreateTarEntry("QuickLook/Preview.jpg");
            entry.Size = preview.Length;
            tar.PutNextEntry(entry);
            tar.Write(preview, 0, preview.Length);
            tar.CloseEntry();
        }
        using (var viewer = new ImageArchiveViewer())
        {
            viewer.Open(path);
            Assert.Equal(new Size(30, 18), viewer.GetCurrentImage().Size);
        }
    }
}
