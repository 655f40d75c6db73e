using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The text area of an editor: the control inside the EditorPanel that owns the caret
/// (EditorController) and the selection state (ChangeTracker), and that the key commands run
/// against. The document and the update batching belong to the EditorHost.
/// </summary>
internal sealed partial class EditContext : Control
{
    private readonly EditorHost host;
    private readonly EditorPanel panel;
    private readonly EditorController controller;
    private readonly ChangeTracker changeTracker;
    private bool autoClearSelection = true;

    public EditContext(EditorHost host, EditorPanel panel)
    {
        this.host = host;
        this.panel = panel;
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.Selectable, true);
        controller = new EditorController(this);
        changeTracker = new ChangeTracker(host.GetDocument());
        new GridInteraction(this).AttachHandlers();
    }

    public EditorHost GetHost()
    {
        return host;
    }

    /// <summary>The panel around the text area, with the scroll bars.</summary>
    public EditorPanel GetView()
    {
        return panel;
    }

    public IDocument GetDocument()
    {
        return host.GetDocument();
    }

    public IEditorOptions GetSettings()
    {
        return host.GetDocument().GetSettings();
    }

    public EditorController GetController()
    {
        return controller;
    }

    public EditorController GetCaret()
    {
        return controller;
    }

    public ChangeTracker GetChangeTracker()
    {
        return changeTracker;
    }

    public void BeginUpdate()
    {
        host.BeginUpdate();
    }

    public void EndUpdate()
    {
        host.EndUpdate();
    }

    public void Redraw()
    {
        Invalidate();
    }

    /// <summary>True when the text at the offset may be edited: the document is not read-only.</summary>
    public bool CanModify(int offset)
    {
        return !GetDocument().IsReadOnly();
    }

    /// <summary>Sets whether the next caret move clears the selection.</summary>
    public void CanModify(bool clearSelection)
    {
        autoClearSelection = clearSelection;
    }

    public void ScrollToCaret()
    {
        panel.SyncSelection();
    }

    public Point GetScrollPosition()
    {
        return new Point(panel.GetHorizontalScrollBar().Value, panel.GetVerticalScrollBar().Value);
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            controller.Dispose();
            changeTracker.Dispose();
            if (painter != null) painter.Dispose();
        }
        base.Dispose(disposing);
    }
}
