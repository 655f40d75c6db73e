/// <summary>
/// Moves the caret to the position of the document's final offset, and resets the desired column
/// only when the caret actually moves.
/// </summary>
internal class SyncCaretCommand : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        TextPosition endPosition = context.GetDocument().GetPosition(context.GetDocument().GetLength());
        if (context.GetCaret().GetPosition() != endPosition)
        {
            context.GetCaret().SetPosition(endPosition);
            context.SetDesiredColumn();
        }
    }
}
