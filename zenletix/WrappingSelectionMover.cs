/*
 * Toggles the caret between a line's first non-whitespace column and column zero. On a blank line
 * it toggles between column zero and the line end instead. If the new spot falls inside a flagged
 * grid span, the caret jumps to that span's start and the toggle repeats there.
 */
using System.Collections.Generic;

/// <summary>
/// Moves the caret between the first text column of the line and column zero,
/// stepping over folded regions.
/// </summary>
internal class WrappingSelectionMover : ShortcutAwareCommand
{
	public override void Execute(EditContext context)
	{
		TextPosition position = context.GetCaret().GetPosition();
		bool foundFolding = false;
		LineInfo line;
		do
		{
			line = context.GetDocument().GetLine(position.GetLine());
			if (WordSelector.IsBlankLine(context.GetDocument(), position.GetLine()))
			{
				if (position.GetColumn() != 0)
				{
					position.SetColumn(0);
				}
				else
				{
					position.SetColumn(line.GetLength());
				}
			}
			else
			{
				int firstTextOffset = WordSelector.SkipWhitespace(context.GetDocument(), line.GetOffset());
				// For example, a line at offset 100 whose first text is at offset 104 has indent
				// column 4. A caret at column 4 goes to 0, and a caret at any other column goes to
				// 4.
				int indentColumn = firstTextOffset - line.GetOffset();
				if (position.GetColumn() == indentColumn)
				{
					position.SetColumn(0);
				}
				else
				{
					position.SetColumn(indentColumn);
				}
			}
			List<GridCell> foldings = context.GetDocument().GetGrid().GetSpansInRange(position.GetLine(), position.GetColumn());
			foundFolding = false;
			foreach (GridCell folding in foldings)
			{
				if (folding.IsFlagged())
				{
					position = new TextPosition(folding.StartColumn(), folding.StartLine());
					foundFolding = true;
					break;
				}
			}
		} while (foundFolding);

		// The caret and desired column are updated only when the position actually changed.
		if (position != context.GetCaret().GetPosition())
		{
			context.GetCaret().SetPosition(position);
			context.SetDesiredColumn();
		}
	}
}
