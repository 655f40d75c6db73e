using DevExpress.Utils;
using DevExpress.XtraEditors;

internal sealed class SelectionMoveCommand : ShortcutAwareCommand
{
	public override void __nf26acd8a937add344acea9c8(EditContext context)
	{
		SearchMatch match = context.glt();
		if(match != null)
		{
			TextPosition nyByCharAndLine = match.GetEnd();
			int num = checked(nyByCharAndLine.dal() + 1);
			nyByCharAndLine = match.GetEnd();
			TextPosition nyByCharAndLine2 = new TextPosition(num,nyByCharAndLine.dam());
			nyByCharAndLine = match.GetStart();
			int num2 = checked(nyByCharAndLine.dal() + 1);
			nyByCharAndLine = match.GetStart();
			TextPosition nyByCharAndLine3 = new TextPosition(num2,nyByCharAndLine.dam());
			if(nyByCharAndLine2 == context.glg().gkk())
			{
				if(context.glp().__n97e4d83dd642cd23b08243bb().__nb13a04e05334805c09510340() == TextDirection.Min)
				{
					context.glg().aqt(nyByCharAndLine3);
				}
				else
				{
					context.glg().aqt(new TextPosition(checked(nyByCharAndLine3.dal() - 1),nyByCharAndLine3.dam()));
				}
			}
			else if(context.glp().__n97e4d83dd642cd23b08243bb().__nb13a04e05334805c09510340() == TextDirection.Min)
			{
				context.glg().aqt(nyByCharAndLine2);
			}
			else
			{
				context.glg().aqt(new TextPosition(checked(nyByCharAndLine2.dal() - 1),nyByCharAndLine2.dam()));
			}
			context.atx();
		}
	}
}
