using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The fold margin of EditContext (TreeListControl): it stands left of the text, the text area
/// places and paints it and hands it the mouse over it; a click on a marker folds or unfolds the
/// region through the document's SpanManager.
/// </summary>
internal sealed partial class EditContext
{
    private TreeListControl foldMargin;

    /// <summary>The fold margin, placed at the left of the text area for its current width.</summary>
    public TreeListControl GetFoldMargin()
    {
        if (foldMargin == null) foldMargin = new TreeListControl(this);
        int width = foldMargin.IsVisible() ? foldMargin.GetSize().Width : 0;
        foldMargin.SetBounds(new Rectangle(ClientRectangle.X, ClientRectangle.Y, width, ClientRectangle.Height));
        return foldMargin;
    }

    /// <summary>Repaints one part of the text area.</summary>
    public void Redraw(ControlBase part)
    {
        Invalidate(part.GetBounds());
    }

    /// <summary>Paints the fold margin where the clip rectangle touches it.</summary>
    private void PaintFoldMargin(Graphics g, Rectangle clip)
    {
        ControlBase margin = GetFoldMargin();
        if (!margin.IsVisible()) return;
        Rectangle area = Rectangle.Intersect(clip, margin.GetBounds());
        if (!area.IsEmpty) margin.OnPaint(g, area);
    }

    /// <summary>The fold margin when the point lies over it, else null.</summary>
    private ControlBase MarginAt(Point location)
    {
        ControlBase margin = GetFoldMargin();
        return margin.IsVisible() && margin.GetBounds().Contains(location) ? margin : null;
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        ControlBase margin = MarginAt(e.Location);
        if (margin != null) margin.OnMouseDown(e.Location, e.Button);
    }

    protected override void OnMouseUp(MouseEventArgs e)
    {
        base.OnMouseUp(e);
        ControlBase margin = MarginAt(e.Location);
        if (margin != null) margin.OnMouseUp(e.Location, e.Button);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        if (MarginAt(e.Location) == null) GetFoldMargin().OnMouseLeave(EventArgs.Empty);
    }

    protected override void OnMouseLeave(EventArgs e)
    {
        base.OnMouseLeave(e);
        GetFoldMargin().OnMouseLeave(e);
    }
}
