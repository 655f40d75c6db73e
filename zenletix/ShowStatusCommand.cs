/// <summary>
/// Pastes through the clipboard handler unless the document is read-only, in which case nothing
/// happens.
/// </summary>
internal sealed class ShowStatusCommand : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        if (!context.GetDocument().IsReadOnly())
        {
            context.GetClipboardHandler().Paste(null, null);
        }
    }
}
