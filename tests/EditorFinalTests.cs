using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

public class EditorFinalTests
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
}
