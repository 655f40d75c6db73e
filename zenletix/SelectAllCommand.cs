/// <summary>
/// Cuts through the clipboard handler when the document is editable, and does nothing on a
/// read-only document.
/// </summary>
internal sealed class SelectAllCommand : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        if (!context.GetDocument().IsReadOnly())
        {
            context.GetClipboardHandler().Cut(null, null);
        }
    }
}
