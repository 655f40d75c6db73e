/*
 * Deletes forward from the caret. With an active selection it defers to OpenDocument. Otherwise,
 * if the caret offset is editable and before the document's end, it removes either the span
 * joining the caret's line to the next line or the single character at the caret, all between one
 * BeginUpdate/EndUpdate pair.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal partial class DocumentOpener : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        if (context.GetSelection().IsActive())
        {
            OpenDocument(context);
        }
        else if (context.CanModify(context.GetCaret().Offset()))
        {
            if (context.GetCaret().Offset() < context.GetDocument().GetLength())
            {
                context.BeginUpdate();
                int num = context.GetDocument().GetLineIndex(context.GetCaret().Offset());
                LineInfo line = context.GetDocument().GetLine(num);
                // The caret is at the line's end, for example offset 10 on a line at offset 4 with
                // length 6.
                if (checked(line.GetOffset() + line.GetLength()) == context.GetCaret().Offset())
                {
                    // On the last line nothing is removed, but the view still scrolls and the
                    // update still closes.
                    if (checked(num + 1) < context.GetDocument().GetLineCount())
                    {
                        LineInfo nextLine = context.GetDocument().GetLine(checked(num + 1));
                        context.GetDocument().Remove(context.GetCaret().Offset(), checked(nextLine.GetOffset() - context.GetCaret().Offset()));
                        context.GetDocument().Register(new CaretCommand(SelectionScope.PositionToEnd, new TextPosition(0, num)));
                    }
                }
                else
                {
                    context.GetDocument().Remove(context.GetCaret().Offset(), 1);
                }
                context.ScrollToCaret();
                context.EndUpdate();
            }
        }
    }
}
