using DevExpress.Utils;
using DevExpress.XtraEditors;

internal sealed class TrackScrollCommand : CaretCommandBase
{
	public override void __nf26acd8a937add344acea9c8(EditContext context)
	{
		TextPosition caret = context.glg().gkk();
		base.__nf26acd8a937add344acea9c8(context);
		context.atw(false);
		context.glf().ehp(caret,context.glg().gkk());
	}
}
