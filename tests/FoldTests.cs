using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class FoldTests
{
    private static void Raise(Control control, string handler, MouseEventArgs e)
    {
        typeof(Control).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    /// <summary>A press and release on the fold margin beside a shown row.</summary>
    private static void ClickMargin(EditContext context, int row)
    {
        Rectangle margin = context.GetFoldMargin().GetBounds();
        int y = row * context.GetLayout().GetLineHeight() + context.GetLayout().GetLineHeight() / 2;
        MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, margin.X + margin.Width / 2, y, 0);
        Raise(context, "OnMouseDown", e);
        Raise(context, "OnMouseUp", e);
    }

    [Fact]
    public void AClickOnTheFoldMarkerFoldsAndUnfoldsTheRegion()
    {
        string path = Path.Combine(Path.GetTempPath(), "fold_test.cs");
        File.WriteAllText(path, "class A\n{\n  int x;\n  int y;\n}\nclass B {}\n");
        using (CodeFileViewer viewer = new CodeFileViewer())
        {
            viewer.Size = new Size(400, 300);
            viewer.Open(path);
            IDocument document = viewer.CodeEditor.GetDocument();
            EditContext context = viewer.CodeEditor.GetEditorPanel().GetView();
            GridCell region = Assert.Single(document.GetGrid().GetSpans());

            Rectangle margin = context.GetFoldMargin().GetBounds();
            Assert.True(margin.Width > 0);
            Assert.Equal(margin.Right, context.GetLayout().GetTextBounds().X);

            ClickMargin(context, 1);
            Assert.True(region.IsFlagged());
            Assert.Equal(2, document.GetVisibleLine(5));
            Assert.Equal(5, document.FromVisibleLine(2));
            using (Bitmap bitmap = new Bitmap(context.Width, context.Height))
                context.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));

            ClickMargin(context, 1);
            Assert.False(region.IsFlagged());
            Assert.Equal(5, document.GetVisibleLine(5));
        }
        File.Delete(path);

        // XML elements fold too; an empty element and one on a single line do not.
        using (EditorHost host = new EditorHost())
        {
            host.GetDocument().SetText("<a>\n  <b/>\n  <c>x</c>\n  <d>\n  </d>\n</a>");
            Assert.Equal(2, host.GetDocument().GetGrid().GetSpans().Count);
        }
    }

    [Fact]
    public void RowsPastTheTextGetNoFoldMarks()
    {
        using (EditorHost host = new EditorHost())
        {
            host.Size = new Size(300, 200);
            host.GetDocument().SetText("{\n}");
            EditContext context = host.GetEditorPanel().GetView();
            Rectangle margin = context.GetFoldMargin().GetBounds();
            int line = context.GetLayout().GetLineHeight();
            using (Bitmap bitmap = new Bitmap(context.Width, context.Height))
            {
                context.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
                Color background = bitmap.GetPixel(margin.X + 2, 2 * line);
                for (int y = 2 * line; y < 5 * line; y++)
                    for (int x = margin.X + 2; x < margin.Right; x++)
                        Assert.Equal(background, bitmap.GetPixel(x, y));
            }
        }
    }
}
