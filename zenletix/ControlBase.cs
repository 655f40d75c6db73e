using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Base of the parts the text area paints itself (the rows, the fold margin): each belongs to one
/// EditContext and paints the rectangle the text area passes on. A margin has a width (GetSize),
/// may be hidden (IsVisible), is placed by the text area (SetBounds) and takes the mouse over it.
/// </summary>
internal abstract class ControlBase
{
    protected readonly EditContext Editor;
    protected Rectangle Bounds;

    protected ControlBase(EditContext editor)
    {
        Editor = editor;
    }

    /// <summary>The width the part takes (-1: the rest of the text area) and its height (-1: all of it).</summary>
    public virtual Size GetSize()
    {
        return new Size(-1, -1);
    }

    public virtual bool IsVisible()
    {
        return true;
    }

    /// <summary>Where the text area placed the part, in its client coordinates.</summary>
    public virtual Rectangle GetBounds()
    {
        return Bounds;
    }

    public void SetBounds(Rectangle bounds)
    {
        Bounds = bounds;
    }

    public abstract void OnPaint(Graphics g, Rectangle rect);

    public virtual void OnMouseDown(Point location, MouseButtons buttons)
    {
    }

    public virtual void OnMouseUp(Point location, MouseButtons buttons)
    {
    }

    public virtual void OnMouseLeave(EventArgs args)
    {
    }
}
