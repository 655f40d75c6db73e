using System.Collections.Generic;

/// <summary>
/// Moves the caret to the end of the line, stepping over folded regions.
/// </summary>
internal class SelectionMover : ShortcutAwareCommand
{
	public override void Execute(EditContext context)
	{
		TextPosition position = context.Caret.Position;
		bool foundFolding = false;
		LineInfo line;
		List<GridCell> foldings;
		do
		{
			line = context.Document.GetLine(position.Line);
			position.Column = line.Length;
			foldings = context.Document.FoldingManager.GetFoldingsAt(position.Line, position.Column);
			foundFolding = false;
			foreach (GridCell folding in foldings)
			{
				if (folding.IsFolded)
				{
					position = new TextPosition(folding.EndColumn, folding.EndLine);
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
