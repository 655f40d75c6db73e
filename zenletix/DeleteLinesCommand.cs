/*
 * Deletes the text from the caret to the end of its row, when that range is not empty and the
 * caret offset can be modified, then registers a caret command and commits the change.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;

internal sealed class DeleteLinesCommand : ShortcutAwareCommand
{
	public override void Execute(EditContext context)
	{
		int integer = context.GetCaret().GetRow();
		LineInfo elementsOfTextUnit = context.GetDocument().GetLine(integer);
		// This is zero when the caret is at the line end, so nothing happens.
		int integer2 = checked(elementsOfTextUnit.GetOffset() + elementsOfTextUnit.GetLength() - context.GetCaret().Offset());
		if (integer2 > 0 && context.CanModify(context.GetCaret().Offset()))
		{
			context.GetDocument().Remove(context.GetCaret().Offset(),integer2);
			context.GetDocument().Register(new CaretCommand(SelectionScope.SingleLine,new TextPosition(0,integer)));
			context.GetDocument().CommitUpdate();
		}
	}
}
