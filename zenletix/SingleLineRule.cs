/// <summary>
/// Selects within a single line from the caret.
/// </summary>
internal sealed class SingleLineRule : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        context.GetSelection().ExtendTo(context.GetCaret().GetPosition());
        context.GetDocument().Register(new CaretCommand(SelectionScope.SingleLine, context.GetCaret().GetPosition()));
        context.GetDocument().CommitUpdate();
    }
}
