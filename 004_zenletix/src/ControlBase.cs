using System.Drawing;

/// <summary>
/// Base of the parts the text area paints itself (the rows, the fold margin): each belongs to one
/// EditContext and paints the rectangle the text area passes on.
/// </summary>
internal abstract class ControlBase
{
    protected readonly EditContext Editor;

    protected ControlBase(EditContext editor)
    {
        Editor = editor;
    }

    public abstract void OnPaint(Graphics g, Rectangle rect);
}
