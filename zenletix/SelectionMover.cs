/*
 * Moves the caret to the end of its line. When that end falls inside a flagged grid span, the
 * caret jumps to the span's end and the step repeats on that line until no flagged span is hit.
 * The caret moves only if the final position differs.
 */
using System.Collections.Generic;

/// <summary>
/// Moves the caret to the end of the line, stepping over folded regions.
/// </summary>
internal class SelectionMover : ShortcutAwareCommand
{
	public override void Execute(EditContext context)
	{
		TextPosition position = context.GetCaret().GetPosition();
		bool foundFolding = false;
		LineInfo line;
		List<GridCell> foldings;
		do
		{
			line = context.GetDocument().GetLine(position.GetLine());
			position.SetColumn(line.GetLength());
			foldings = context.GetDocument().GetGrid().GetSpansInRange(position.GetLine(), position.GetColumn());
			foundFolding = false;
			foreach (GridCell folding in foldings)
			{
				if (folding.IsFlagged())
				{
					// TextPosition takes the column first and the line second.
					position = new TextPosition(folding.EndColumn(), folding.EndLine());
					foundFolding = true;
					break;
				}
			}
		} while (foundFolding);

		if (position != context.GetCaret().GetPosition())
		{
			context.GetCaret().SetPosition(position);
			context.SetDesiredColumn();
		}
	}
}
