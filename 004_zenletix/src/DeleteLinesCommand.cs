using DevExpress.Utils;
using DevExpress.XtraEditors;

internal sealed class DeleteLinesCommand : ShortcutAwareCommand
{
	public override void __nf26acd8a937add344acea9c8(EditContext context)
	{
		int integer = context.glg().aqu();
		LineInfo elementsOfTextUnit = context.glp().__ne1985fc890054b9cacc192ef(integer);
		int integer2 = checked(elementsOfTextUnit.ett() + elementsOfTextUnit.etu() - context.glg().aqw());
		if (integer2 > 0 && !context.atw(context.glg().aqw(),integer2))
		{
			context.glp().__n97e4d83dd642cd23b08243bb(context.glg().aqw(),integer2);
			context.glp().__n97e4d83dd642cd23b08243bb(new CaretCommand(SelectionScope.SingleLine,new TextPosition(0,integer)));
			context.glp().__n97e4d83dd642cd23b08243bb();
		}
	}
}
