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
}
