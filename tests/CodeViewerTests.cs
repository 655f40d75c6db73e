using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

public class CodeViewerTests
{
    [Fact]
    public void CodeFileViewerOpensACSharpFileAndSavesItBack()
    {
        string path = Path.Combine(Path.GetTempPath(), "codeviewer_test.cs");
        File.WriteAllText(path, "class A\n{\n}\n");
        using (CodeFileViewer viewer = new CodeFileViewer())
        {
            viewer.Open(path);
            IDocument document = viewer.CodeEditor.GetDocument();
            Assert.Equal(path, viewer.OpenFilePath);
            Assert.Equal(4, document.GetLineCount());
            document.Insert(document.GetLength(), "// end");
            viewer.Save();
        }
        Assert.Equal("class A\n{\n}\n// end", File.ReadAllText(path));
        File.Delete(path);
    }

    [Fact]
    public void PasteInsertsTheClipboardTextAtTheCaretInPlaceOfTheSelection()
    {
        using (CodeFileViewer viewer = new CodeFileViewer())
        {
            IDocument document = viewer.CodeEditor.GetDocument();
            document.SetText("abcd\nef");
            EditContext context = viewer.CodeEditor.GetEditorPanel().GetView();
            Clipboard.SetText("XY");
            context.GetCaret().SetPosition(new TextPosition(1, 1));
            viewer.Paste();
            Assert.Equal("abcd\neXYf", document.GetText());
            context.GetCaret().SetPosition(new TextPosition(3, 0));
            context.GetSelection().SetRange(new TextPosition(1, 0), new TextPosition(3, 0));
            viewer.Paste();
            Assert.Equal("aXYd\neXYf", document.GetText());
            Assert.Equal(new TextPosition(3, 0), context.GetCaret().GetPosition());
        }
    }

    [Fact]
    public void XmlFileViewerOpensXml()
    {
        string path = Path.Combine(Path.GetTempPath(), "codeviewer_test.xml");
        File.WriteAllText(path, "<root>\n  <item/>\n</root>");
        using (XmlFileViewer viewer = new XmlFileViewer())
        {
            viewer.Open(path);
            IDocument document = viewer.CodeEditor.GetDocument();
            Assert.Equal("<root>\n  <item/>\n</root>", document.GetText());
            Assert.Equal("SYNTAX_NAME_XML", ((HighlightingDefinition)document.GetHighlighter()).GetName());
            StyledRun tag = document.GetLine(1).GetRuns().First(run => run.GetLength() > 1);
            Assert.Equal(Color.FromArgb(0, 0, 255), tag.GetStyle().GetForeground());
        }
        File.Delete(path);
    }

    [Fact]
    public void HighlightingGivesAKeywordItsStyle()
    {
        ConfigRegistry.GetInstance().AddDefinitionProvider(new EmbeddedDefinitionLoader());
        EditorHost host = new EditorHost();
        host.SetHighlighting("SYNTAX_NAME_CS");
        IDocument document = host.GetDocument();
        document.Insert(0, "public foo");
        var runs = document.GetLine(0).GetRuns();
        Assert.Equal(new[] { 6, 1, 3 }, runs.Select(run => run.GetLength()).ToArray());
        Assert.True(runs[0].GetStyle().IsBold());
        Assert.Equal(Color.FromArgb(0, 0, 255), runs[0].GetStyle().GetForeground());
        Assert.False(runs[2].GetStyle().IsBold());
        Assert.Equal(Color.FromArgb(0, 0, 0), runs[2].GetStyle().GetForeground());
    }
}
