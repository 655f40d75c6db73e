using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The mouse side of EditContext: where the pointer last was, the painter's hit tests that the
/// mouse handler (GridInteraction) uses, and the tooltip request raised when the pointer rests.
/// </summary>
internal sealed partial class EditContext
{
    private Point pointerLocation = new Point(-1, -1);
    private bool pointerHidden;
    private ProcessEventHandler processHandlers;
    private readonly ToolTip toolTip = new ToolTip();

    /// <summary>The last pointer position over the text area, in client coordinates.</summary>
    public Point PointerLocation
    {
        get { return pointerLocation; }
        set { pointerLocation = value; }
    }

    public RowPainter GetPainter()
    {
        if (painter == null) painter = new RowPainter(this);
        return painter;
    }

    /// <summary>
    /// Shows the pointer again when typing has hidden it and it has left the text area, or is back
    /// over the text.
    /// </summary>
    public void SetPointerOutside(bool outside)
    {
        if (pointerHidden && (outside || GetPainter().GetBounds().Contains(pointerLocation)))
        {
            Cursor.Show();
            pointerHidden = false;
        }
    }

    /// <summary>Puts a typed character in at the caret and hides the pointer while the user types over it.</summary>
    protected override void OnKeyPress(KeyPressEventArgs e)
    {
        base.OnKeyPress(e);
        if (!e.Handled && !char.IsControl(e.KeyChar))
        {
            TypeText(e.KeyChar.ToString());
            ScrollToCaret();
            Redraw();
            e.Handled = true;
        }
        if (!pointerHidden && ClientRectangle.Contains(PointToClient(Cursor.Position)))
        {
            Cursor.Hide();
            pointerHidden = true;
        }
    }

    /// <summary>Adds a handler asked for the tooltip text at the pointer.</summary>
    public void AttachProcessHandler(ProcessEventHandler handler)
    {
        processHandlers += handler;
    }

    /// <summary>Asks the handlers for a tooltip at the resting pointer and shows the one they set.</summary>
    protected override void OnMouseHover(EventArgs e)
    {
        base.OnMouseHover(e);
        Point location = PointToClient(Cursor.Position);
        Rectangle bounds = GetPainter().GetBounds();
        TextPosition position = GetPainter().PositionAt(location.X - bounds.X, location.Y - bounds.Y);
        bool inDocument = bounds.Contains(location) && position.GetLine() < GetDocument().GetLineCount();
        ClipboardEventArgs args = new ClipboardEventArgs(location, position, inDocument);
        if (processHandlers != null) processHandlers(this, args);
        if (args.HasLabel()) toolTip.Show(args.label, this, location.X, location.Y + GetLayout().GetLineHeight());
        else toolTip.Hide(this);
    }
}
