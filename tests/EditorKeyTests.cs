using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class EditorKeyTests
{
    private static bool PressKey(EditContext context, Keys keys)
    {
        Message msg = new Message();
        object[] args = { msg, keys };
        MethodInfo method = typeof(EditContext).GetMethod("ProcessCmdKey", BindingFlags.Instance | BindingFlags.NonPublic);
        return (bool)method.Invoke(context, args);
    }

    private static void Type(EditContext context, string text)
    {
        MethodInfo method = typeof(EditContext).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic);
        foreach (char c in text)
            method.Invoke(context, new object[] { new KeyPressEventArgs(c) });
    }

    [Fact]
    public void TypedCharactersAndKeysEditTheTextMoveTheCaretAndCtrlZUndoes()
    {
        using (var host = new EditorHost())
        {
            IDocument document = host.GetDocument();
            document.SetText("abc\ndef");
            EditContext context = host.GetEditorPanel().GetView();

            Assert.True(PressKey(context, Keys.Right));
            Type(context, "XY");
            Assert.Equal("aXYbc\ndef", document.GetText());
            Assert.Equal(new TextPosition(3, 0), context.GetCaret().GetPosition());

            Assert.True(PressKey(context, Keys.End));
            Assert.Equal(new TextPosition(5, 0), context.GetCaret().GetPosition());
            Assert.True(PressKey(context, Keys.Down));
            Assert.Equal(new TextPosition(3, 1), context.GetCaret().GetPosition());
            Assert.True(PressKey(context, Keys.Back));
            Assert.Equal("aXYbc\nde", document.GetText());

            Assert.True(PressKey(context, Keys.Home));
            Assert.True(PressKey(context, Keys.Shift | Keys.Right));
            Assert.True(PressKey(context, Keys.Shift | Keys.Right));
            Assert.Equal("de", context.GetSelection().GetText());
            Type(context, "Q");
            Assert.Equal("aXYbc\nQ", document.GetText());
            Assert.Equal(new TextPosition(1, 1), context.GetCaret().GetPosition());
            Assert.True(PressKey(context, Keys.Shift | Keys.Up));
            Assert.Equal("XYbc\nQ", context.GetSelection().GetText());
            Assert.True(PressKey(context, Keys.Down));
            Assert.True(PressKey(context, Keys.Up));
            Assert.Equal(new TextPosition(1, 0), context.GetCaret().GetPosition());

            Assert.True(PressKey(context, Keys.Control | Keys.Home));
            Assert.True(PressKey(context, Keys.Delete));
            Assert.Equal("XYbc\nQ", document.GetText());

            Assert.True(PressKey(context, Keys.Control | Keys.Z));
            Assert.Equal("aXYbc\nQ", document.GetText());
            Assert.True(PressKey(context, Keys.Control | Keys.Z));
            Assert.Equal("aXYbc\nde", document.GetText());
            Assert.False(PressKey(context, Keys.F5));
        }
    }

    [Fact]
    public void TheViewFollowsTheCaretSidewaysAndDownOnlyAtItsEdge()
    {
        using (var host = new EditorHost())
        {
            host.Size = new System.Drawing.Size(300, 200);
            host.GetDocument().SetText("a\nb\nc\nd\n" + new string('x', 220) + new string('\n', 30));
            EditContext context = host.GetEditorPanel().GetView();
            PressKey(context, Keys.Control | Keys.Home);
            for (int i = 0; i < 4; i++)
                PressKey(context, Keys.Down);
            PressKey(context, Keys.End);
            Type(context, "Z");
            Assert.True(context.GetView().GetHorizontalScrollBar().Value > 0);
            Assert.True(context.GetLayout().GetTextBounds().Contains(context.GetCaret().ComputeCaretPoint()));
            while (context.GetCaret().GetRow() < context.GetLayout().GetVisibleLines() - 3)
                PressKey(context, Keys.Down);
            Assert.Equal(0, context.GetView().GetVerticalScrollBar().Value);
        }
    }
}
