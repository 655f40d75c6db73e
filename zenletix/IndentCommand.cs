/*
 * Indents text in response to a tab command. With a multi-line selection, every covered line gets
 * an indent at its start. With a single-line selection or none, an indent goes in at the caret,
 * following insert or overwrite mode. GetIndentString builds the indent as one tab or as spaces,
 * depending on the editor properties. All edits made by one Execute call share a single undo
 * group.
 */
using System.Text;

internal sealed class IndentCommand : ShortcutAwareCommand
{
    public static string GetIndentString(IDocument document)
    {
        return GetIndentString(document, null);
    }

    /// <summary>
    /// With a context, spaces fill only to the next tab stop: tab size 4 at visual column 6 gives 4
    /// - 6 % 4 = 2 spaces, landing on column 8. Without a context, a full tab size of spaces is
    /// used.
    /// </summary>
    public static string GetIndentString(IDocument document, EditContext context)
    {
        StringBuilder indent = new StringBuilder();
        if (document.GetSettings().UseSpacesForTabs())
        {
            int tabSize = document.GetSettings().GetTabSize();
            if (context != null)
            {
                int column = context.GetLayout().GetVisualColumn(context.GetCaret().GetRow(), context.GetCaret().GetColumn());
                indent.Append(new string(' ', tabSize - column % tabSize));
            }
            else
            {
                indent.Append(new string(' ', tabSize));
            }
        }
        else
        {
            indent.Append('\t');
        }
        return indent.ToString();
    }

    private void InsertTabs(IDocument document, ISelection selection, int startLine, int endLine)
    {
        string indent = GetIndentString(document);
        // Lines are handled from last to first, so text added at one line's start does not shift
        // the offsets of lines still to come.
        for (int lineNumber = endLine; lineNumber >= startLine; lineNumber--)
        {
            LineInfo line = document.GetLine(lineNumber);
            bool insert;
            // A selection that ends at column 0 of its last line leaves that line unindented,
            // since none of its characters are selected.
            if (lineNumber == endLine && lineNumber == selection.GetEnd().GetLine())
            {
                insert = selection.GetEnd().GetColumn() != 0;
            }
            else
            {
                insert = true;
            }
            if (insert)
            {
                document.Insert(line.GetOffset(), indent);
            }
        }
    }

    private void InsertTabAtCaret(EditContext context)
    {
        switch (context.GetCaret().GetMode())
        {
            case EditMode.InsertMode:
                context.InsertString(GetIndentString(context.GetDocument(), context));
                break;
            case EditMode.OverwriteMode:
                string indent = GetIndentString(context.GetDocument(), context);
                // In overwrite mode the first indent character replaces the one under the caret
                // and the rest is inserted, so a four-space indent overwrites only one character.
                context.ReplaceChar(indent[0]);
                if (indent.Length > 1)
                {
                    context.InsertString(indent.Substring(1));
                }
                break;
        }
        // Resetting the desired column keeps later up and down moves aligned with the caret's new
        // column.
        context.SetDesiredColumn();
    }

    public override void Execute(EditContext context)
    {
        // Read-only documents are left untouched, and no undo group is opened for them.
        if (context.GetDocument().IsReadOnly())
        {
            return;
        }

        context.GetDocument().GetUndoStack().BeginBatch();
        if (context.GetSelection().IsActive())
        {
            foreach (ISelection selection in context.GetSelection().GetRanges())
            {
                int startLine = selection.GetStart().GetLine();
                int endLine = selection.GetEnd().GetLine();
                // A selection within one line is handled like a tab at the caret, and the loop
                // stops after it.
                if (startLine != endLine)
                {
                    context.BeginUpdate();
                    this.InsertTabs(context.GetDocument(), selection, startLine, endLine);
                    // The update queue is cleared and a caret command for the lines from start to
                    // end is registered before EndUpdate.
                    context.GetDocument().GetUpdateQueue().Clear();
                    context.GetDocument().Register(new CaretCommand(SelectionScope.LinesBetween, startLine, endLine));
                    context.EndUpdate();
                }
                else
                {
                    this.InsertTabAtCaret(context);
                    break;
                }
            }
            context.GetDocument().CommitUpdate();
            // The selection is kept so the same lines can be indented again.
            context.SetAutoClearSelection(false);
        }
        else
        {
            this.InsertTabAtCaret(context);
        }
        context.GetDocument().GetUndoStack().EndBatch();
    }
}
