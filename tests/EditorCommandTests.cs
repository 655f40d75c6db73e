using Xunit;

public class EditorCommandTests
{
    [Fact]
    public void TabIndentsTheSelectedLinesAndShiftTabUnindentsThem()
    {
        using (var host = new EditorHost())
        {
            IDocument document = host.GetDocument();
            document.SetText("a\nb\nc");
            EditContext context = host.GetEditorPanel().GetView();
            context.GetSelection().SetRange(new TextPosition(0, 0), new TextPosition(1, 1));
            new IndentCommand().Execute(context);
            Assert.Equal("\ta\n\tb\nc", document.GetText());
            new UnindentCommand().Execute(context);
            Assert.Equal("a\nb\nc", document.GetText());
            document.GetSettings().SetUseSpacesForTabs(true);
            context.GetSelection().Clear();
            context.GetCaret().SetPosition(new TextPosition(1, 2));
            new IndentCommand().Execute(context);
            Assert.Equal("a\nb\nc   ", document.GetText());
        }
    }

    [Fact]
    public void ArrowHomeEndAndShiftMovesPlaceTheCaretAndExtendTheSelection()
    {
        using (var host = new EditorHost())
        {
            host.GetDocument().SetText("  ab\ncd");
            EditContext context = host.GetEditorPanel().GetView();
            new WrappingSelectionMover().Execute(context);
            Assert.Equal(new TextPosition(2, 0), context.GetCaret().GetPosition());
            new SelectionMover().Execute(context);
            Assert.Equal(new TextPosition(4, 0), context.GetCaret().GetPosition());
            new CaretCommandBase().Execute(context);
            Assert.Equal(new TextPosition(0, 1), context.GetCaret().GetPosition());
            new SelectableCommand().Execute(context);
            Assert.Equal(new TextPosition(4, 0), context.GetCaret().GetPosition());
            new TrackCaretCommand().Execute(context);
            Assert.Equal(new TextPosition(2, 1), context.GetCaret().GetPosition());
            Assert.Equal(new TextPosition(4, 0), context.GetSelection().GetRanges()[0].GetStart());
            Assert.Equal(new TextPosition(2, 1), context.GetSelection().GetRanges()[0].GetEnd());
            new ClearSelectionStrategy().Execute(context);
            Assert.Equal(new TextPosition(0, 0), context.GetCaret().GetPosition());
            new SyncCaretCommand().Execute(context);
            Assert.Equal(new TextPosition(2, 1), context.GetCaret().GetPosition());
        }
    }

    [Fact]
    public void DeleteLinesRemovesFromTheCaretToTheLineEnd()
    {
        using (var host = new EditorHost())
        {
            host.GetDocument().SetText("hello world\nnext");
            EditContext context = host.GetEditorPanel().GetView();
            context.GetCaret().SetPosition(new TextPosition(5, 0));
            new DeleteLinesCommand().Execute(context);
            Assert.Equal("hello\nnext", host.GetDocument().GetText());
        }
    }

    [Fact]
    public void GoToMatchingBracketJumpsBetweenThePair()
    {
        using (var host = new EditorHost())
        {
            host.GetDocument().SetText("f(a[1]) + 2");
            EditContext context = host.GetEditorPanel().GetView();
            context.GetCaret().SetPosition(new TextPosition(2, 0));
            new SelectionMoveCommand().Execute(context);
            Assert.Equal(new TextPosition(7, 0), context.GetCaret().GetPosition());
            new SelectionMoveCommand().Execute(context);
            Assert.Equal(new TextPosition(2, 0), context.GetCaret().GetPosition());
        }
    }

    [Fact]
    public void KeywordTrieFindsKeywordsIgnoringCase()
    {
        using (var host = new EditorHost())
        {
            IDocument document = host.GetDocument();
            document.SetText("Public class");
            var trie = new PrefixTrie(false);
            trie.Add("public", "keyword");
            Assert.Equal("keyword", trie.Lookup(document, document.GetLine(0), 0, 6));
            Assert.Null(trie.Lookup(document, document.GetLine(0), 7, 5));
            Assert.True(PatternMatcher.MatchesAt(document, 7, 5, "class"));
        }
    }

    [Fact]
    public void CopyCutPasteAndSelectAllGoThroughTheClipboardController()
    {
        using (var host = new EditorHost())
        {
            IDocument document = host.GetDocument();
            document.SetText("one two");
            EditContext context = host.GetEditorPanel().GetView();
            ClipboardController clipboard = context.GetClipboardHandler();
            context.GetSelection().SetRange(new TextPosition(0, 0), new TextPosition(3, 0));
            new ResetStateCommand().Execute(context);
            Assert.Equal("one", System.Windows.Forms.Clipboard.GetText());
            context.GetSelection().SetRange(new TextPosition(3, 0), new TextPosition(7, 0));
            new SelectAllCommand().Execute(context);
            Assert.Equal("one", document.GetText());
            Assert.Equal(" two", System.Windows.Forms.Clipboard.GetText());
            context.GetCaret().SetPosition(new TextPosition(0, 0));
            new ShowStatusCommand().Execute(context);
            Assert.Equal(" twoone", document.GetText());
            clipboard.ShowSecondDialog(null, null);
            Assert.Equal(" twoone", context.GetSelection().GetText());
        }
    }

    [Fact]
    public void ScrollLineUpMovesTheViewOneLineBackAndStopsAtTheTop()
    {
        using (var host = new EditorHost())
        {
            host.Size = new System.Drawing.Size(300, 100);
            host.GetDocument().SetText(string.Join("\n", new string[60]));
            EditContext context = host.GetEditorPanel().GetView();
            System.Windows.Forms.VScrollBar bar = context.GetView().GetVerticalScrollBar();
            int line = context.GetLayout().GetLineHeight();
            bar.Maximum = 60 * line;
            bar.Value = 3 * line;
            new ScrollAdjuster().Execute(context);
            Assert.Equal(2 * line, bar.Value);
            bar.Value = bar.Minimum + 1;
            new ScrollAdjuster().Execute(context);
            Assert.Equal(bar.Minimum, bar.Value);
        }
    }
}
