/*
 * Runs the base move, then extends a selection that is not auto-cleared from the caret's earlier
 * position to its new one.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;

internal sealed class TrackCaretCommand : SelectionCommandBase
{
	public override void Execute(EditContext context)
	{
		TextPosition caret = context.GetCaret().GetPosition();
		base.Execute(context);
		context.SetAutoClearSelection(false);
		context.GetSelection().ExtendTo(caret,context.GetCaret().GetPosition());
	}
}
