using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Aspose.Slides;
using Aspose.Slides.Pptx;
using DocumentFormat.OpenXml.Packaging;
using O2S.Components.PDFRender4NET;
using O2S.Components.PDFView4NET;
using O2S.Components.PDFView4NET.Text;
using Xunit;

public class DocumentViewerTests
{
    private static string TempFile(string extension)
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
    }

    // A PDF written by hand: one US Letter page a text, Helvetica 24 pt, with its cross-reference table.
    private static void WritePdf(string path, params string[] pageTexts)
    {
        var objects = new List<string>();
        int pageCount = pageTexts.Length;
        objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
        var kids = new StringBuilder();
        for (int i = 0; i < pageCount; i++)
            kids.Append(4 + 2 * i).Append(" 0 R ");
        objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pageCount + " >>");
        objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Helvetica >>");
        for (int i = 0; i < pageCount; i++)
        {
            objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 612 792] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * i) + " 0 R >>");
            string stream = "BT /F1 24 Tf 72 700 Td (" + pageTexts[i] + ") Tj ET";
            objects.Add("<< /Length " + stream.Length + " >>\nstream\n" + stream + "\nendstream");
        }
        var pdf = new StringBuilder("%PDF-1.4\n");
        var offsets = new List<int>();
        for (int i = 0; i < objects.Count; i++)
        {
            offsets.Add(pdf.Length);
            pdf.Append(i + 1).Append(" 0 obj\n").Append(objects[i]).Append("\nendobj\n");
        }
        int xref = pdf.Length;
        pdf.Append("xref\n0 ").Append(objects.Count + 1).Append("\n0000000000 65535 f \n");
        foreach (int offset in offsets)
            pdf.Append(offset.ToString("D10")).Append(" 00000 n \n");
        pdf.Append("trailer\n<< /Size ").Append(objects.Count + 1).Append(" /Root 1 0 R >>\nstartxref\n").Append(xref).Append("\n%%EOF\n");
        File.WriteAllText(path, pdf.ToString(), Encoding.ASCII);
    }

    [Fact]
    public void PdfStandInReadsPagesFindsTextAndDrawsPages()
    {
        string path = TempFile(".pdf");
        WritePdf(path, "Hello world", "world and world again");
        try
        {
            using (var document = new PDFDocument())
            using (var view = new PDFPageView())
            {
                view.Document = document;
                document.FilePath = path;
                Assert.Equal(2, document.PageCount);
                Assert.Empty(document.Bookmarks);
                Assert.Equal(new SizeF(612f, 792f), document.Pages[0].Size);

                PDFSearchTextResultCollection found = document.Pages[1].SearchText("WORLD");
                Assert.Equal(2, found.Count);
                Assert.Equal(1, found[1].PageNumber);
                Assert.True(found[0].Bounds.Left < found[1].Bounds.Left);
                Assert.InRange(found[0].Bounds.Top, 60f, 100f);
                Assert.Empty(document.Pages[0].SearchText("again"));

                view.EnsureSearchResultVisible(found[1]);
                view.HighlightSearchResult(found[1]);
                Assert.Equal(1, view.PageNumber);
                view.GoToFirstPage();
                view.Zoom -= 25d;
                Assert.Equal(0, view.PageNumber);
                Assert.Equal(75d, view.Zoom);
            }

            using (PDFFile file = PDFFile.Open(path))
            using (var sheet = new Bitmap(612, 792))
            using (Graphics g = Graphics.FromImage(sheet))
            {
                Assert.Equal(2, file.PageCount);
                Assert.Equal(new SizeF(612f, 792f), file.GetPageSize(1));
                g.PageUnit = GraphicsUnit.Point;
                g.Clear(Color.Blue);
                file.RenderPage(0, g, 0d, 0d);
                // The sheet is white, and the text is drawn in black where the PDF puts it.
                Color margin = sheet.GetPixel(sheet.Width - 40, sheet.Height - 40);
                Assert.Equal(Color.White.ToArgb(), margin.ToArgb());
                bool inked = false;
                float unit = g.DpiX / 72f;
                for (int x = (int)(72 * unit); x < (int)(200 * unit) && x < sheet.Width; x++)
                    for (int y = (int)(70 * unit); y < (int)(95 * unit) && y < sheet.Height; y++)
                        inked |= sheet.GetPixel(x, y).GetBrightness() < 0.5f;
                Assert.True(inked);
            }
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void SlidesViewerShowsDeletesAndSavesSlides()
    {
        string path = TempFile(".pptx");
        try
        {
            // A presentation of two slides: an empty one and one with a red picture over the whole slide.
            var presentation = new PresentationEx();
            presentation.Slides.AddEmptySlide(presentation.LayoutSlides[0]);
            int pictured = presentation.Slides.AddEmptySlide(presentation.LayoutSlides[0]);
            using (var red = new Bitmap(40, 30))
            {
                using (Graphics g = Graphics.FromImage(red))
                    g.Clear(Color.Red);
                SizeF size = presentation.SlideSize.Size;
                presentation.Slides[pictured].Shapes.AddPictureFrame(ShapeTypeEx.Rectangle, 0, 0, (int)size.Width, (int)size.Height, presentation.Images.AddImage(red));
            }
            presentation.Save(path, Aspose.Slides.Export.SaveFormat.Pptx);
            using (PresentationDocument saved = PresentationDocument.Open(path, false))
                Assert.Equal(2, new List<SlidePart>(saved.PresentationPart.SlideParts).Count);

            using (var viewer = new PowerPointViewer2())
            {
                viewer.Open(path);
                BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                var list = (ListView)typeof(PowerPointViewer).GetField("thumbnailList", flags).GetValue(viewer);
                var images = (ImageList)typeof(PowerPointViewer).GetField("thumbnailImages", flags).GetValue(viewer);
                var slideView = (ImageZoom.ImageZoom)typeof(PowerPointViewer).GetField("slideViewer", flags).GetValue(viewer);
                Assert.Equal(2, list.Items.Count);
                Assert.Equal(new Size(216, 162), images.ImageSize);
                using (var shown = new Bitmap(slideView.Image))
                {
                    Assert.Equal(new Size(720, 540), shown.Size);
                    Assert.Equal(Color.White.ToArgb(), shown.GetPixel(360, 270).ToArgb());
                }

                // Delete the first slide: the red one is left, shown and saved.
                IntPtr handle = list.Handle;
                list.FocusedItem = list.Items[0];
                typeof(PowerPointViewer2).GetMethod("DeleteButton_Click", flags).Invoke(viewer, null);
                Assert.Single(list.Items);
                viewer.Save();
            }
            var reopened = new PresentationEx(path);
            Assert.Equal(1, reopened.Slides.Count);
            using (var thumbnail = new Bitmap(reopened.Slides[0].GetThumbnail(0.5f, 0.5f)))
            {
                Assert.Equal(new Size(360, 270), thumbnail.Size);
                Assert.Equal(Color.Red.ToArgb(), thumbnail.GetPixel(180, 135).ToArgb());
            }
        }
        finally
        {
            File.Delete(path);
        }
    }
}
