/// <summary>
/// Chooses between tab insertion and tab removal from the editor settings. If the first looked-up
/// key is present it runs InsertTabCommand; otherwise, when the second key is present, it runs
/// RemoveTabCommand. Read-only documents are left untouched.
/// </summary>
internal sealed class DispatchCommand : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        if (context.GetDocument().IsReadOnly())
        {
            return;
        }

        if (context.GetDocument().GetSettings().GetSettings().ContainsKey(StringDecoder.Lookup(1450702906)))
        {
            new IndentCommand().Execute(context);
            return;
        }

        if (context.GetDocument().GetSettings().GetSettings().ContainsKey(StringDecoder.Lookup(1450702860)))
        {
            new UnindentCommand().Execute(context);
        }
    }
}
