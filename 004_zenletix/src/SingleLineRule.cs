/// <summary>
/// Selects within a single line from the caret.
/// </summary>
internal sealed class SingleLineRule : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        context.GetCaret().GetSelection().ExtendTo(context.GetView().GetCaretPosition());
        context.GetCaret().Run(new CaretCommand(SelectionScope.SingleLine, context.GetView().GetCaretOffset()));
        context.GetCaret().Refresh();
    }
}
