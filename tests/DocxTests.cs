using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.UI;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using ICSharpCode.SharpZipLib.Zip;
using ObmeNex.Views.Core;
using W = DocumentFormat.OpenXml.Wordprocessing;
using Xunit;

public class DocxTests
{
    private static string TempFile(string extension)
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
    }

    /// <summary>"Plain strong end" with "strong" bold, then "Second".</summary>
    private static void WriteWordFile(string path, WordprocessingDocumentType type)
    {
        using (var package = WordprocessingDocument.Create(path, type))
        {
            package.AddMainDocumentPart().Document = new W.Document(new W.Body(
                new W.Paragraph(
                    new W.Run(new W.Text("Plain ") { Space = SpaceProcessingModeValues.Preserve }),
                    new W.Run(new W.RunProperties(new W.Bold()), new W.Text("strong")),
                    new W.Run(new W.Text(" end") { Space = SpaceProcessingModeValues.Preserve })),
                new W.Paragraph(new W.Run(new W.Text("Second")))));
        }
    }

    /// <summary>Opens the file in the viewer its extension finds, as DocumentHostControl does.</summary>
    private static RtfViewer OpenInViewer(string path)
    {
        var viewer = (RtfViewer)Activator.CreateInstance(BaseDocumentForm.FindViewerType(path));
        viewer.Open(path);
        return viewer;
    }

    private static void AssertBoldOnlyOnStrong(RichEditControl editor)
    {
        Assert.Equal("Plain strong end\nSecond", editor.Text.TrimEnd('\n'));
        editor.Select(7, 4);
        Assert.True(editor.SelectionFont.Bold, "strong is bold");
        editor.Select(1, 3);
        Assert.False(editor.SelectionFont.Bold, "Plain is not bold");
    }

    /// <summary>Centres "Second" with the bar's item.</summary>
    private static void CentreSecond(RtfViewer viewer)
    {
        viewer.View.Editor.Select(18, 2);
        viewer.View.BarController.BarItems.OfType<ToggleParagraphAlignmentCenterItem>().Single().PerformClick();
    }

    private static void AssertSecondCentred(RichEditControl editor)
    {
        editor.Select(18, 1);
        Assert.Equal(HorizontalAlignment.Center, editor.SelectionAlignment);
        editor.Select(1, 1);
        Assert.Equal(HorizontalAlignment.Left, editor.SelectionAlignment);
    }

    [Fact]
    public void RichTextDocumentViewerShowsADocxsTextAndBoldRun()
    {
        string path = TempFile(".docx");
        WriteWordFile(path, WordprocessingDocumentType.Document);
        RtfViewer viewer = OpenInViewer(path);
        Assert.IsType<RichTextDocumentViewer>(viewer);
        AssertBoldOnlyOnStrong(viewer.View.Editor);
    }

    [Fact]
    public void WordTemplateViewOpensADotxAndSavesItBackThroughOpenXml()
    {
        string path = TempFile(".dotx");
        WriteWordFile(path, WordprocessingDocumentType.Template);
        RtfViewer viewer = OpenInViewer(path);
        Assert.IsType<WordTemplateView>(viewer);
        RichEditControl editor = viewer.View.Editor;
        AssertBoldOnlyOnStrong(editor);
        editor.Select(13, 3);
        viewer.View.BarController.BarItems.OfType<ToggleFontItalicItem>().Single().PerformClick();
        CentreSecond(viewer);
        viewer.Save();

        using (var package = WordprocessingDocument.Open(path, false))
        {
            Assert.Equal(WordprocessingDocumentType.Template, package.DocumentType);
            var paragraphs = package.MainDocumentPart.Document.Body.Elements<W.Paragraph>().ToList();
            Assert.Equal(new[] { "Plain strong end", "Second" }, paragraphs.Select(p => p.InnerText));
            var runs = paragraphs[0].Elements<W.Run>().ToList();
            Assert.Equal(new[] { "Plain ", "strong", " ", "end" }, runs.Select(r => r.InnerText));
            Assert.NotNull(runs[1].RunProperties.Bold);
            Assert.Null(runs[0].RunProperties.Bold);
            Assert.NotNull(runs[3].RunProperties.Italic);
            Assert.Equal(W.JustificationValues.Center, paragraphs[1].ParagraphProperties.Justification.Val.Value);
        }
        AssertSecondCentred(OpenInViewer(path).View.Editor);

        string copy = TempFile(".dotx");
        // Types the file name into the save dialog as soon as it shows, and saves.
        User.Answer(f => f.Modal && f.AcceptButton != null, dialog =>
        {
            dialog.Controls.OfType<ComboBox>().First(box => !box.Text.Contains("*")).Text = copy;
            dialog.AcceptButton.PerformClick();
        });
        viewer.SaveAs();
        AssertBoldOnlyOnStrong(OpenInViewer(copy).View.Editor);
    }

    [Fact]
    public void OpenDocumentViewShowsAnOdtAndSavesItAsOdt()
    {
        string path = TempFile(".odt");
        string content = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
            "<office:document-content xmlns:office=\"urn:oasis:names:tc:opendocument:xmlns:office:1.0\" xmlns:style=\"urn:oasis:names:tc:opendocument:xmlns:style:1.0\"" +
            " xmlns:text=\"urn:oasis:names:tc:opendocument:xmlns:text:1.0\" xmlns:fo=\"urn:oasis:names:tc:opendocument:xmlns:xsl-fo-compatible:1.0\">" +
            "<office:automatic-styles><style:style style:name=\"T1\" style:family=\"text\"><style:text-properties fo:font-weight=\"bold\"/></style:style></office:automatic-styles>" +
            "<office:body><office:text><text:p>Plain <text:span text:style-name=\"T1\">strong</text:span> end</text:p><text:h>Second</text:h></office:text></office:body></office:document-content>";
        using (var zip = new ZipOutputStream(File.Create(path)))
        {
            zip.PutNextEntry(new ZipEntry("content.xml"));
            byte[] bytes = Encoding.UTF8.GetBytes(content);
            zip.Write(bytes, 0, bytes.Length);
        }
        RtfViewer viewer = OpenInViewer(path);
        Assert.IsType<OpenDocumentView>(viewer);
        AssertBoldOnlyOnStrong(viewer.View.Editor);

        CentreSecond(viewer);
        viewer.Save();
        AssertBoldOnlyOnStrong(OpenInViewer(path).View.Editor);
        AssertSecondCentred(OpenInViewer(path).View.Editor);
    }
}
