using Xunit;

public class EditorLastTests
{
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

    [Fact]
    public void ACompletionEntryInsertsItsTextAtTheCaretAndSortsIgnoringCase()
    {
        using (var host = new EditorHost())
        {
            host.GetDocument().SetText("a.");
            EditContext context = host.GetEditorPanel().GetView();
            context.GetCaret().SetPosition(new TextPosition(2, 0));
            IToken entry = new ListEntry("Length", "the count", 0);
            Assert.False(entry.Insert(context, '\0'));
            Assert.Equal("a.Length", host.GetDocument().GetText());
            Assert.Equal(0, ListEntry.CompareLabels(entry, new ListEntry("length", null, 1)));
            Assert.True(ListEntry.CompareLabels(new ListEntry("Count", null, 0), entry) < 0);
        }
    }

    private sealed class WordFormatter : IFormatter
    {
        public System.Windows.Forms.ImageList GetImageList() { return null; }
        public string GetPreSelection() { return "le"; }
        public int GetDefaultIndex() { return -1; }
        public CharInfo ProcessKey(char value) { return char.IsLetter(value) ? CharInfo.Normal : CharInfo.Insertion; }
        public bool Matches(IToken token, EditContext context, int position, char value) { return token.Insert(context, value); }
        public IToken[] GenerateItems(string text, EditContext context, char separator)
        {
            return new IToken[] { new ListEntry("Count", null, 0), new ListEntry("Length", "the length", 0) };
        }
    }

    [Fact]
    public void TheCompletionPopupSelectsTheTypedEntryAndPutsItInPlaceOfTheTypedText()
    {
        using (var form = new System.Windows.Forms.Form())
        using (var host = new EditorHost())
        {
            host.Dock = System.Windows.Forms.DockStyle.Fill;
            form.Controls.Add(host);
            form.Show();
            host.GetDocument().SetText("a.le");
            host.GetEditorPanel().GetController().SetPosition(new TextPosition(4, 0));
            SuggestionPopup popup = SuggestionPopup.Open(form, host, null, new WordFormatter(), '.');
            Assert.NotNull(popup);
            Assert.False(popup.ProcessCharKey('('));
            Assert.Equal("a.Length", host.GetDocument().GetText());
            Assert.False(popup.Visible);
        }
    }
}
