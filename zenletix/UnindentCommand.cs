/*
 * Removes one level of indentation. With a selection, each selected line loses leading whitespace
 * worth up to one tab, with one undo group per selection. Without a selection, no text changes:
 * the caret only moves back to the previous tab stop.
 */
using System;

internal sealed class UnindentCommand : ShortcutAwareCommand
{
    private void RemoveTabs(IDocument document, ISelection selection, int startLine, int endLine)
    {
        document.GetUndoStack().BeginBatch();
        // Lines are processed from the bottom up, so each removal leaves the offsets of lines
        // above unchanged.
        for (int lineNumber = endLine; lineNumber >= startLine; lineNumber--)
        {
            LineInfo line = document.GetLine(lineNumber);
            // The last line is skipped when the selection ends exactly at its start.
            if (lineNumber == endLine && line.GetOffset() == document.Register(selection.GetEnd()))
            {
                continue;
            }
            // Empty lines have nothing to remove and are skipped.
            if (line.GetLength() > 0)
            {
                int removeCount = 0;
                if (document.GetChar(line.GetOffset()) == '\t')
                {
                    removeCount = 1;
                }
                else if (document.GetChar(line.GetOffset()) == ' ')
                {
                    // Example with tab size 4: six leading spaces remove 4, two spaces followed by
                    // a tab remove 3 characters, and one space followed by a letter removes 1.
                    int tabSize = document.GetSettings().GetTabSize();
                    int spaces = 1;
                    while (spaces < line.GetLength() && document.GetChar(line.GetOffset() + spaces) == ' ')
                    {
                        spaces++;
                    }
                    if (spaces >= tabSize)
                    {
                        removeCount = tabSize;
                    }
                    else if (line.GetLength() > spaces && document.GetChar(line.GetOffset() + spaces) == '\t')
                    {
                        removeCount = spaces + 1;
                    }
                    else
                    {
                        removeCount = spaces;
                    }
                }
                if (removeCount > 0)
                {
                    document.Remove(line.GetOffset(), removeCount);
                }
            }
        }
        document.GetUndoStack().EndBatch();
    }

    public override void Execute(EditContext context)
    {
        if (context.GetSelection().IsActive())
        {
            foreach (ISelection selection in context.GetSelection().GetRanges())
            {
                int startLine = selection.GetStart().GetLine();
                int endLine = selection.GetEnd().GetLine();
                context.BeginUpdate();
                this.RemoveTabs(context.GetDocument(), selection, startLine, endLine);
                context.GetDocument().GetUpdateQueue().Clear();
                context.GetDocument().Register(new CaretCommand(SelectionScope.LinesBetween, startLine, endLine));
                context.EndUpdate();
            }
            // The selection is kept so the same lines can be unindented again.
            context.SetAutoClearSelection(false);
        }
        else
        {
            int tabSize = context.GetDocument().GetSettings().GetTabSize();
            int column = context.GetCaret().GetColumn();
            // Example with tab size 4: column 6 moves to 4, column 8 moves to 4 and column 2 moves
            // to 0, and Math.Max keeps the result from going below 0.
            int remainder = column % tabSize;
            if (remainder == 0)
            {
                context.SetDesiredColumn(Math.Max(0, column - tabSize));
            }
            else
            {
                context.SetDesiredColumn(Math.Max(0, column - remainder));
            }
            context.SetCaretToDesiredColumn();
        }
    }
}
