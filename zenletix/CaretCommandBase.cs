/// <summary>
/// Moves the caret one step forward: to the end of a folded region that starts at the caret, or
/// else one column right, or else to the start of the next line. At the end of the document it
/// stays put.
/// </summary>
internal class CaretCommandBase : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        TextPosition position = context.GetCaret().GetPosition();
        LineInfo line = context.GetDocument().GetLine(position.GetLine());
        GridCell foldedAtCaret = null;
        foreach (GridCell cell in context.GetDocument().GetGrid().GetSpansEndingIn(position.GetLine(), position.GetColumn() - 1))
        {
            if (cell.StartColumn() == position.GetColumn())
            {
                foldedAtCaret = cell;
                break;
            }
        }

        if (foldedAtCaret != null)
        {
            position = new TextPosition(foldedAtCaret.EndColumn(), foldedAtCaret.EndLine());
        }
        else if (position.GetColumn() < line.GetLength())
        {
            position.SetColumn(position.GetColumn() + 1);
        }
        else if (position.GetLine() + 1 < context.GetDocument().GetLineCount())
        {
            position = new TextPosition(0, position.GetLine() + 1);
        }

        context.GetCaret().SetPosition(position);
        context.SetDesiredColumn();
    }
}
