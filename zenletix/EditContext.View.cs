using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The other half of EditContext: the selection, the layout and scroll offset of the text, the
/// options, and the painting of the rows through the RowPainter.
/// </summary>
internal sealed partial class EditContext
{
    private TextSelection selection;
    private TextLayout layout;
    private RowPainter painter;
    private Point scrollOffset;

    public TextSelection GetSelection()
    {
        if (selection == null) selection = new TextSelection(this);
        return selection;
    }

    public TextLayout GetLayout()
    {
        if (layout == null) layout = new TextLayout(this);
        return layout;
    }

    public IEditorOptions GetOptions()
    {
        return GetSettings();
    }

    /// <summary>Takes the font of the options, places the caret by it and repaints.</summary>
    public void ApplyOptions()
    {
        Font = GetSettings().GetStyleKey().DefaultFont();
        controller.UpdateCaretPosition();
        Invalidate();
    }

    public Point GetScrollOffset()
    {
        return scrollOffset;
    }

    public void SetScrollOffset(Point offset)
    {
        scrollOffset = offset;
        controller.UpdateCaretPosition();
        Invalidate();
    }

    /// <summary>The height in pixels the vertical scroll bar spans: all shown lines plus one page.</summary>
    public int GetScrollHeight()
    {
        IDocument document = GetDocument();
        int rows = document.GetVisibleLine(document.GetLineCount());
        return Math.Max(0, rows * GetLayout().GetLineHeight() + GetLayout().GetTextArea().Height - GetLayout().GetLineHeight());
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        if (painter == null) painter = new RowPainter(this);
        Rectangle text = GetLayout().GetTextBounds();
        e.Graphics.SetClip(text);
        painter.OnPaint(e.Graphics, Rectangle.Intersect(e.ClipRectangle, text));
        controller.Paint(e.Graphics);
        e.Graphics.ResetClip();
        PaintFoldMargin(e.Graphics, e.ClipRectangle);
    }
}
