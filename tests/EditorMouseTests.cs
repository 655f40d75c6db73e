using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class EditorMouseTests
{
    private static void Raise(Control control, string handler, MouseEventArgs e)
    {
        typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    /// <summary>The middle of the left edge of a column in the text area.</summary>
    private static Point PointOf(EditContext context, int column, int line)
    {
        TextLayout layout = context.GetLayout();
        Rectangle bounds = layout.GetTextBounds();
        return new Point(bounds.X + layout.GetTextX(line, column), bounds.Y + line * layout.GetLineHeight() + layout.GetLineHeight() / 2);
    }

    [Fact]
    public void AClickPlacesTheCaretAndADragSelects()
    {
        using (var host = new EditorHost())
        {
            host.Size = new Size(400, 300);
            host.GetDocument().SetText("first line\nsecond line\nthird");
            EditContext context = host.GetEditorPanel().GetView();
            context.Size = new Size(380, 280);

            Point down = PointOf(context, 3, 1);
            Raise(context, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, down.X, down.Y, 0));
            Assert.Equal(new TextPosition(3, 1), context.GetCaret().GetPosition());

            Point to = PointOf(context, 2, 2);
            Raise(context, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Raise(context, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            Assert.Equal(new TextPosition(2, 2), context.GetCaret().GetPosition());
            Assert.Equal("ond line\nth", context.GetSelection().GetText());

            // A double-click selects a word; a drag past either end extends the selection word by word.
            Point word = PointOf(context, 7, 0);
            Raise(context, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, word.X, word.Y, 0));
            Raise(context, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, word.X, word.Y, 0));
            Raise(context, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 2, word.X, word.Y, 0));
            Assert.Equal("line", context.GetSelection().GetText());
            to = PointOf(context, 2, 1);
            Raise(context, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Assert.Equal("line\nsecond", context.GetSelection().GetText());
            to = PointOf(context, 2, 0);
            Raise(context, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Assert.Equal("first line", context.GetSelection().GetText());
        }
    }

    [Fact]
    public void APopupShowsItsCaptionAndFitsIt()
    {
        using (var popup = new PopupForm(null))
        {
            popup.SetCaption("a caption");
            Assert.True(popup.Visible);
            Assert.Equal("a caption", popup.GetCaption());
            Assert.True(popup.ClientSize.Width > 0 && popup.ClientSize.Height > 0);
            popup.SetCaption(null);
            Assert.False(popup.Visible);
        }
    }
}
