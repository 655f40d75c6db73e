// Stands for the hex-box control's built-in context menu (HexEditorControl.BuiltInContextMenu): the
// texts of its Cut, Copy, Paste and Select All items. The control shows the menu; the source is
// read-only, so Cut and Paste stay disabled.
using System.Windows.Forms;

public class HexContextMenu
{
    private readonly HexEditorControl owner;
    private readonly ContextMenuStrip strip = new ContextMenuStrip();
    private readonly ToolStripMenuItem cutItem = new ToolStripMenuItem();
    private readonly ToolStripMenuItem copyItem = new ToolStripMenuItem();
    private readonly ToolStripMenuItem pasteItem = new ToolStripMenuItem();
    private readonly ToolStripMenuItem selectAllItem = new ToolStripMenuItem();

    internal HexContextMenu(HexEditorControl owner)
    {
        this.owner = owner;
        copyItem.Click += delegate { owner.Copy(); };
        selectAllItem.Click += delegate { owner.SelectAll(); };
        strip.Items.AddRange(new ToolStripItem[] { cutItem, copyItem, pasteItem, new ToolStripSeparator(), selectAllItem });
        strip.Opening += delegate
        {
            cutItem.Enabled = false;
            pasteItem.Enabled = false;
            copyItem.Enabled = owner.CanCopy();
            selectAllItem.Enabled = owner.ByteSource != null && owner.ByteSource.Length > 0;
        };
    }

    internal ContextMenuStrip Strip
    {
        get { return strip; }
    }

    public string CutMenuItemText
    {
        get { return cutItem.Text; }
        set { cutItem.Text = value; }
    }

    public string CopyMenuItemText
    {
        get { return copyItem.Text; }
        set { copyItem.Text = value; }
    }

    public string PasteMenuItemText
    {
        get { return pasteItem.Text; }
        set { pasteItem.Text = value; }
    }

    public string SelectAllMenuItemText
    {
        get { return selectAllItem.Text; }
        set { selectAllItem.Text = value; }
    }
}
