using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using RichFormat = DevExpress.XtraRichEdit.DocumentFormat;
using DevExpress.XtraRichEdit.UI;
using Xunit;

public class RichTextTests
{
    private static string TempFile(string extension)
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
    }

    private static T Item<T>(RtfViewer viewer)
    {
        return viewer.View.BarController.BarItems.OfType<T>().Single();
    }

    [Fact]
    public void RtfViewerOpensFormatsWithTheBarAndSavesRtf()
    {
        string path = TempFile(".rtf");
        File.WriteAllText(path, @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs24 plain words here\par}");
        var viewer = new RtfViewer();
        viewer.Open(path);
        RichEditControl editor = viewer.View.Editor;
        Assert.Equal("plain words here", editor.Text.TrimEnd('\n'));

        editor.Select(6, 5);
        Item<ToggleFontBoldItem>(viewer).PerformClick();
        Assert.True(editor.SelectionFont.Bold, "bold after click");
        Assert.True(Item<ToggleFontBoldItem>(viewer).Down, "down");
        Item<MakeTextUpperCaseItem>(viewer).PerformClick();
        Assert.Equal("plain WORDS here", editor.Text.TrimEnd('\n'));

        viewer.Save();
        var reread = new RichEditControl();
        reread.LoadDocument(path);
        Assert.Equal("plain WORDS here", reread.Text.TrimEnd('\n'));
        reread.Select(7, 1);
        Assert.True(reread.SelectionFont.Bold, "reread bold: " + File.ReadAllText(path));
        reread.Select(1, 1);
        Assert.False(reread.SelectionFont.Bold);
    }

    [Fact]
    public void TextViewerOpensAndSavesPlainText()
    {
        string path = TempFile(".log");
        File.WriteAllText(path, "first line\nsecond line");
        var viewer = new TextViewer();
        viewer.Open(path);
        RichEditControl editor = viewer.View.Editor;
        Assert.Equal("first line\nsecond line", editor.Text);
        editor.Select(0, 5);
        editor.SelectedText = "1st";
        viewer.Save();
        Assert.Equal("1st line\nsecond line", File.ReadAllText(path));
        Assert.StartsWith(FormatHelper.GetFormatDescription(RichFormat.PlainText) + " (*.txt)|*.txt|", FormatHelper.GetFilter(RichFormat.PlainText));
        Assert.Equal(RichFormat.Rtf, FormatHelper.GetFormatFromPath("Copy.RTF"));
    }

    [Fact]
    public void RichEditFormExportsItsTextToPdf()
    {
        var form = new RichEditForm();
        form.Editor.Text = "exported line one\nline two";
        string path = TempFile(".pdf");
        form.Editor.ExportToPdf(path);
        using (var pdf = UglyToad.PdfPig.PdfDocument.Open(path))
        {
            Assert.Equal(1, pdf.NumberOfPages);
            string text = string.Join(" ", pdf.GetPage(1).GetWords().Select(w => w.Text));
            Assert.Equal("exported line one line two", text);
        }
    }

    [Fact]
    public void BarItemToggleOverMixedFontsAcrossLinesInTheDocumentWindow()
    {
        string path = TempFile(".rtf");
        File.WriteAllText(path, @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0\fs24 plain \b words\b0  here\par second line\par}");
        using (var form = new BaseDocumentForm(path, BaseDocumentForm.FindViewerType(path)))
        {
            form.Show();
            Application.DoEvents();
            var viewer = (RtfViewer)form.GetHost().GetViewer();
            RichEditControl editor = viewer.View.Editor;
            editor.SelectAll();
            Item<ToggleFontItalicItem>(viewer).PerformClick();
            Assert.True(Item<ToggleFontItalicItem>(viewer).Down, "italic down");
            string text = editor.Text;
            for (int i = 0; i < text.Length; i++)
            {
                editor.Select(i, 1);
                Assert.True(text[i] == '\n' || editor.SelectionFont.Italic, "italic at " + i + ": " + editor.Rtf);
            }
        }
    }

    [Fact]
    public void FindNextSelectsEachMatchAndStartsAgainAtTheTop()
    {
        string path = TempFile(".rtf");
        File.WriteAllText(path, @"{\rtf1\ansi\deff0{\fonttbl{\f0 Arial;}}\f0 alpha find beta\par second find\par}");
        var viewer = new RtfViewer();
        viewer.Open(path);
        RichEditControl editor = viewer.View.Editor;
        editor.SearchText = "find";
        int[] starts = { 6, 23, 6 };
        foreach (int start in starts)
        {
            viewer.FindNext();
            Assert.Equal(start, editor.SelectionStart);
            Assert.Equal("find", editor.SelectedText);
        }
    }

    [Fact]
    public void HeaderFooterCategoryTakesItsCaptionAgainOnUpdate()
    {
        HeaderFooterToolsRibbonPageCategory category = new HeaderFooterToolsRibbonPageCategory();
        Assert.Equal("Header & Footer Tools", category.Text);
        category.Text = "changed";
        category.Update();
        Assert.Equal(category.DefaultText, category.Text);
    }
}
