/*
 * Moves the caret one step back. It goes to the start of a grid cell that ends exactly at the
 * caret, or else one column left, or else to the end of the previous line. At the very start of
 * the document it stays put.
 */
using System.Collections.Generic;

internal class SelectableCommand : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        TextPosition position = context.GetCaret().GetPosition();
        List<GridCell> cells = context.GetDocument().GetGrid().GetSpansEndingAt(position.GetLine());
        GridCell cellBeforeCaret = null;
        // Only cells ending on the caret's line are searched, and the first whose end column
        // equals the caret column wins.
        foreach (GridCell cell in cells)
        {
            if (cell.EndColumn() == position.GetColumn())
            {
                cellBeforeCaret = cell;
                break;
            }
        }

        if (cellBeforeCaret != null)
        {
            position.SetLine(cellBeforeCaret.StartLine());
            position.SetColumn(cellBeforeCaret.StartColumn());
        }
        else if (position.GetColumn() > 0)
        {
            position.SetColumn(position.GetColumn() - 1);
        }
        else if (position.GetLine() > 0)
        {
            LineInfo lineAbove = context.GetDocument().GetLine(position.GetLine() - 1);
            // The new position takes the previous line's length as its column, which places the
            // caret after that line's last character.
            position = new TextPosition(lineAbove.GetLength(), position.GetLine() - 1);
        }

        context.GetCaret().SetPosition(position);
        context.SetDesiredColumn();
    }
}
