using System;
using System.Windows.Forms;

/// <summary>
/// The editor control the code viewers host: it owns the document and the text-area panel
/// (EditorPanel) and batches updates (Begin/EndUpdate) so the panel repaints once at the end.
/// </summary>
internal sealed class EditorHost : UserControl
{
    private readonly TextDocument document = new TextDocument();
    private readonly EditorPanel panel;
    private int updateLevel;

    public EditorHost()
    {
        document.Register(new EditorOptions());
        panel = new EditorPanel(this);
        panel.Dock = DockStyle.Fill;
        Controls.Add(panel);
    }

    public IDocument GetDocument()
    {
        return document;
    }

    public IEditorOptions GetOptions()
    {
        return document.GetSettings();
    }

    public EditorPanel GetEditorPanel()
    {
        return panel;
    }

    public bool IsUpdating()
    {
        return updateLevel > 0;
    }

    public void BeginUpdate()
    {
        ++updateLevel;
    }

    public void EndUpdate()
    {
        if (--updateLevel == 0)
        {
            document.CommitUpdate();
            panel.Invalidate(true);
        }
    }
}
