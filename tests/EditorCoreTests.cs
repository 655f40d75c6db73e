using System.Collections.Generic;
using System.Drawing;
using System.Xml;
using Xunit;

public class EditorCoreTests
{
    [Fact]
    public void TextPositionsOrderByLineThenColumn()
    {
        var a = new TextPosition(7, 1);
        var b = new TextPosition(0, 2);
        Assert.True(a <= b);
        Assert.False(b <= a);
        Assert.True(b >= a);
        Assert.True(a == new TextPosition(7, 1));
        Assert.True(a != b);
        Assert.True(TextPosition.Empty.IsEmpty());
        Assert.False(a.IsEmpty());
        b.SetColumn(3);
        Assert.Equal(3, b.GetColumn());
        Assert.Equal(2, b.GetRow());
        Assert.Equal(new TextPosition(3, 2), new SearchMatch(a, b).GetEnd());
    }

    [Fact]
    public void RegistryFindsTheEmbeddedHighlightingDefinitions()
    {
        ConfigRegistry.GetInstance().AddDefinitionProvider(new EmbeddedDefinitionLoader());
        foreach (string name in new[] { "SYNTAX_NAME_CS", "SYNTAX_NAME_XML" })
        {
            KeyValuePair<ConfigKey, IXmlReaderFactory> found = ConfigRegistry.GetInstance().Find(name);
            Assert.NotNull(found.Key);
            Assert.Equal(name, found.Key.GetName());
            XmlTextReader reader = found.Value.OpenDefinitionReader(found.Key);
            reader.MoveToContent();
            Assert.Equal(XmlNodeType.Element, reader.NodeType);
            reader.Close();
        }
        Assert.Null(ConfigRegistry.GetInstance().Find("SYNTAX_NAME_NONE").Key);
    }

    [Fact]
    public void TooltipTextIsMeasuredStackedAndDrawnInItsFinalArea()
    {
        using (var bitmap = new Bitmap(300, 200))
        using (Graphics g = Graphics.FromImage(bitmap))
        using (var font = new Font(FontFamily.GenericSansSerif, 12f))
        {
            g.Clear(Color.White);
            var first = new TextContentMeasurer(g, font, "first line");
            var second = new TextContentMeasurer(g, font, "second");
            second.SetTextColor(Color.Black);
            first.SetTextColor(Color.Black);
            var stack = new StackLayout(g, false, first, second);
            stack.SetAvailableSize(new SizeF(300, 200));
            SizeF size = stack.GetMeasuredSize();
            Assert.True(size.Height >= first.GetMeasuredSize().Height + second.GetMeasuredSize().Height - 1);
            Assert.True(size.Width >= first.GetMeasuredSize().Width);
            stack.SetFinalSize(size);
            stack.Draw(new PointF(0, 0));
            bool inked = false;
            for (int x = 0; x < (int)size.Width && !inked; x++)
                for (int y = 0; y < (int)size.Height && !inked; y++)
                    inked = bitmap.GetPixel(x, y).R < 128;
            Assert.True(inked);
        }
    }

    private struct CountedItem
    {
        public int value;
        public int count;
        public override string ToString() { return value + "/" + count; }
    }

    // Keeps each node's subtree size, the way the line table keeps line counts.
    private sealed class CountingComparer : ISortComparer<CountedItem>
    {
        public int Compare(CountedItem a, CountedItem b) { return a.value.CompareTo(b.value); }
        public bool AreEquivalent(CountedItem a, CountedItem b) { return a.value == b.value; }
        public void Attach(TreeNode<CountedItem> node) { for (; node != null; node = node.Parent) Replace(node); }
        public void Detach(TreeNode<CountedItem> node) { }
        public void Replace(TreeNode<CountedItem> node)
        {
            node.Value.count = 1 + (node.Left != null ? node.Left.Value.count : 0) + (node.Right != null ? node.Right.Value.count : 0);
        }
    }

    private static int BlackHeight(TreeNode<CountedItem> node)
    {
        if (node == null) return 1;
        if (node.IsMarked) Assert.False((node.Left != null && node.Left.IsMarked) || (node.Right != null && node.Right.IsMarked));
        int left = BlackHeight(node.Left);
        Assert.Equal(left, BlackHeight(node.Right));
        return left + (node.IsMarked ? 0 : 1);
    }

    [Fact]
    public void NodeTreeStaysOrderedBalancedAndCounted()
    {
        var tree = new NodeTree<CountedItem, CountingComparer>(new CountingComparer());
        for (int i = 0; i < 200; i++) tree.Add(new CountedItem { value = (i * 37) % 200 });
        var it = tree.GetNodeEnumerator();
        var removed = new List<int>();
        while (it.MoveNext())
            if (it.Current.value % 3 == 0) { removed.Add(it.Current.value); }
        foreach (int value in removed)
        {
            var find = tree.GetNodeEnumerator();
            while (find.MoveNext() && find.Current.value != value) { }
            tree.Remove(find);
        }
        Assert.Equal(200 - removed.Count, tree.Count);
        Assert.Equal(tree.Count, tree.Root.Value.count);
        BlackHeight(tree.Root);
        Assert.False(tree.Root.IsMarked);
        var values = new List<int>();
        var all = tree.GetNodeEnumerator();
        while (all.MoveNext()) values.Add(all.Current.value);
        Assert.Equal(tree.Count, values.Count);
        for (int i = 1; i < values.Count; i++) Assert.True(values[i - 1] < values[i] && values[i] % 3 != 0);
    }
    private sealed class LoggedEdit : EditCommandBase
    {
        private readonly string name;
        private readonly List<string> log;
        public LoggedEdit(string name, List<string> log) { this.name = name; this.log = log; }
        public override void Undo() { log.Add("undo " + name); }
        public override void Redo() { log.Add("redo " + name); }
    }

    [Fact]
    public void CompositeCommandRedoesInPushOrderAndUndoesInReverse()
    {
        var log = new List<string>();
        var stack = new Stack<EditCommandBase>();
        stack.Push(new LoggedEdit("kept", log));
        stack.Push(new LoggedEdit("a", log));
        stack.Push(new LoggedEdit("b", log));
        var batch = new CompositeCommand(stack, 2);
        Assert.Single(stack);
        batch.Undo();
        batch.Redo();
        Assert.Equal(new[] { "undo b", "undo a", "redo a", "redo b" }, log);
    }

    [Fact]
    public void TextDocumentKeepsItsLineTableThroughEdits()
    {
        var d = new TextDocument();
        d.SetText("ab\r\ncd\nef");
        Assert.Equal(3, d.GetLineCount());
        Assert.Equal(4, d.GetLine(1).GetOffset());
        Assert.Equal(2, d.GetLine(1).GetLength());
        d.Insert(1, "X\nY");
        Assert.Equal("aX\nYb\r\ncd\nef", d.GetText());
        Assert.Equal(4, d.GetLineCount());
        Assert.Equal(2, d.GetLine(1).GetDelimiterLength());
        d.Remove(2, 5);
        Assert.Equal("aXcd\nef", d.GetText());
        Assert.Equal(2, d.GetLineCount());
        Assert.Equal(4, d.GetLine(0).GetLength());
        Assert.Equal(5, d.GetLine(1).GetOffset());
        Assert.Equal(1, d.GetPosition(6).GetLine());
        Assert.Equal(1, d.GetPosition(6).GetColumn());
        d.Replace(0, 2, "Z");
        Assert.Equal("Zcd\nef", d.GetText());
        var text = new System.Text.StringBuilder();
        for (int i = 0; i < 3000; i++) text.Append("line ").Append(i).Append('\n');
        d.SetText(text.ToString());
        Assert.Equal(3001, d.GetLineCount());
        Assert.Equal("line 2000", d.Register(d.GetLine(2000)));
        Assert.Equal(2500, d.GetLineIndex(d.GetLine(2500).GetOffset() + 3));
        d.Remove(0, d.GetLine(1500).GetOffset());
        Assert.Equal(1501, d.GetLineCount());
        Assert.Equal("line 1500", d.Register(d.GetLine(0)));
    }

    [Fact]
    public void DeleteRemovesTheCharacterAtTheCaretOrTheSelection()
    {
        using (var host = new EditorHost())
        {
            IDocument document = host.GetDocument();
            document.SetText("abc\ndef");
            EditContext context = host.GetEditorPanel().GetView();
            context.GetCaret().SetPosition(new TextPosition(1, 0));
            new DocumentOpener().Execute(context);
            Assert.Equal("ac\ndef", document.GetText());
            context.GetCaret().SetPosition(new TextPosition(2, 0));
            new DocumentOpener().Execute(context);
            Assert.Equal("acdef", document.GetText());
            Assert.Equal(1, document.GetLineCount());
            context.GetSelection().SetRange(new TextPosition(3, 0), new TextPosition(1, 0));
            new DocumentOpener().Execute(context);
            Assert.Equal("aef", document.GetText());
            Assert.Equal(1, context.GetCaret().Offset());
            Assert.False(context.GetSelection().HasRanges());
        }
    }

    [Fact]
    public void EditsAreRecordedAndUndoAndRedoReplayThem()
    {
        using (var host = new EditorHost())
        {
            IDocument document = host.GetDocument();
            document.SetText("abc");
            UndoManager history = document.GetUndoStack();
            document.Insert(3, "de");
            document.Remove(0, 1);
            document.Replace(0, 2, "XY");
            Assert.Equal("XYde", document.GetText());
            history.Undo();
            Assert.Equal("bcde", document.GetText());
            history.Undo();
            Assert.Equal("abcde", document.GetText());
            history.Undo();
            Assert.Equal("abc", document.GetText());
            Assert.False(history.CanUndo());
            history.Redo();
            history.Redo();
            history.Redo();
            Assert.Equal("XYde", document.GetText());
            Assert.Equal(0, history.RedoCount());
        }
    }
}
