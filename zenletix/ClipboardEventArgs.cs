/*
 * Carries a point, a TextPosition and a highlight flag, all fixed at construction, plus an
 * optional label that can be set later.
 */
using System.Drawing;

sealed class ClipboardEventArgs
{
    private Point drag;
    private TextPosition position;
    private bool isGrabbed;
    internal string label;

    public ClipboardEventArgs(Point coords, TextPosition textPosition, bool highlighted)
    {
        drag = coords;
        position = textPosition;
        isGrabbed = highlighted;
    }

    public Point GetLocation()
    {
        Point result = drag;
        return result;
    }

    public TextPosition GetOwner()
    {
        TextPosition result = position;
        return result;
    }

    public bool IsHighlighted()
    {
        bool result = isGrabbed;
        return result;
    }

    public bool HasLabel()
    {
        // True once a non-null label is set; SetLabel(null) makes it false again.
        return label != null;
    }

    public void SetLabel(string text)
    {
        label = text;
    }
}
