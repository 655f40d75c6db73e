/*
 * Moves the caret to the other end of the current bracket match. The caret lands either on the
 * bracket or one column past it, depending on the direction setting. Without a match, nothing
 * happens.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors;

internal sealed class SelectionMoveCommand : ShortcutAwareCommand
{
	public override void Execute(EditContext context)
	{
		SearchMatch match = context.GetBracketMatch();
		if(match != null)
		{
			TextPosition nyByCharAndLine = match.GetEnd();
			int num = checked(nyByCharAndLine.GetColumn() + 1);
			nyByCharAndLine = match.GetEnd();
			TextPosition nyByCharAndLine2 = new TextPosition(num,nyByCharAndLine.GetLine());
			nyByCharAndLine = match.GetStart();
			int num2 = checked(nyByCharAndLine.GetColumn() + 1);
			nyByCharAndLine = match.GetStart();
			TextPosition nyByCharAndLine3 = new TextPosition(num2,nyByCharAndLine.GetLine());
			// A caret one column past the end bracket jumps to the start side; any other caret
			// jumps to the end side. Forward direction drops the added column. For example, with
			// start at column 3 and end at column 10, a caret at column 11 moving forward goes to
			// column 3.
			if(nyByCharAndLine2 == context.GetCaret().GetPosition())
			{
				if(context.GetSettings().GetDirection() == TextDirection.Backward)
				{
					context.GetCaret().SetPosition(nyByCharAndLine3);
				}
				else
				{
					context.GetCaret().SetPosition(new TextPosition(checked(nyByCharAndLine3.GetColumn() - 1),nyByCharAndLine3.GetLine()));
				}
			}
			else if(context.GetSettings().GetDirection() == TextDirection.Backward)
			{
				context.GetCaret().SetPosition(nyByCharAndLine2);
			}
			else
			{
				context.GetCaret().SetPosition(new TextPosition(checked(nyByCharAndLine2.GetColumn() - 1),nyByCharAndLine2.GetLine()));
			}
			context.SetDesiredColumn();
		}
	}
}
