using System.Collections.Generic;

/// <summary>
/// Moves the caret between the first text column of the line and column zero,
/// stepping over folded regions.
/// </summary>
internal class WrappingSelectionMover : ShortcutAwareCommand
{
	public override void Execute(EditContext context)
	{
		TextPosition position = context.Caret.Position;
		bool foundFolding = false;
		LineInfo line;
		do
		{
			line = context.Document.GetLine(position.Line);
			if (WordSelector.IsBlankLine(context.Document, position.Line))
			{
				if (position.Column != 0)
				{
					position.Column = 0;
				}
				else
				{
					position.Column = line.Length;
				}
			}
			else
			{
				int firstTextOffset = WordSelector.SkipWhitespace(context.Document, line.Offset);
				int indentColumn = firstTextOffset - line.Offset;
				if (position.Column == indentColumn)
				{
					position.Column = 0;
				}
				else
				{
					position.Column = indentColumn;
				}
			}
			List<GridCell> foldings = context.Document.FoldingManager.GetFoldingsAt(position.Line, position.Column);
			foundFolding = false;
			foreach (GridCell folding in foldings)
			{
				if (folding.IsFolded)
				{
					position = new TextPosition(folding.StartColumn, folding.StartLine);
					foundFolding = true;
					break;
				}
			}
		} while (foundFolding);

		if (position != context.Caret.Position)
		{
			context.Caret.Position = position;
			context.UpdateDesiredColumn();
		}
	}
}
