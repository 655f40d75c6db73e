/// <summary>
/// Turns off automatic selection clearing, then copies through the context's clipboard handler.
/// </summary>
internal sealed class ResetStateCommand : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        context.SetAutoClearSelection(false);
        context.GetClipboardHandler().Copy(null, null);
    }
}
