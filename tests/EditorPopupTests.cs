using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

public class EditorPopupTests
{
    private sealed class ListWriter : IRecordWriter
    {
        public string LoadedFor;
        public bool Closed;
        public List<int> Asked = new List<int>();
        private readonly string[] items = { "f(int a)", "f(int a, int b)", "f()" };

        public void Load(string text, EditContext context) { LoadedFor = text; }
        public bool IsClosed() { return Closed; }
        public string GetText(int index) { Asked.Add(index); return items[index]; }
        public int GetCount() { return items.Length; }
        public int GetInitialIndex() { return 2; }
    }

    [Fact]
    public void TheParameterPopupStepsThroughItsListAndClosesWhenTheListIsDone()
    {
        using (var form = new Form())
        using (var host = new EditorHost())
        {
            host.Dock = DockStyle.Fill;
            form.Controls.Add(host);
            form.Show();
            host.GetDocument().SetText("f(\n");
            host.GetEditorPanel().GetController().SetPosition(new TextPosition(2, 0));
            var writer = new ListWriter();
            var popup = new MenuPopup(form, host);
            popup.PushLevel(writer, "f");
            Assert.Equal("f", writer.LoadedFor);
            popup.RefreshState();
            Assert.True(popup.Visible);
            popup.HandleMouseWheel(new MouseEventArgs(MouseButtons.None, 0, 0, 0, 120 * 3));
            writer.Asked.Clear();
            popup.Refresh();
            Assert.Equal(0, writer.Asked[writer.Asked.Count - 1]);
            Assert.Equal("1 of 3", host.FormatCounter(1, writer.GetCount()));
            writer.Closed = true;
            host.GetEditorPanel().GetController().SetPosition(new TextPosition(0, 1));
            Assert.True(popup.IsDisposed);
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
