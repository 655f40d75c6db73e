/// <summary>
/// Moves the caret to the very start of the document.
/// </summary>
internal class ClearSelectionStrategy : ShortcutAwareCommand
{
	public override void Execute(EditContext context)
	{
		if (context.GetCaret().GetRow() != 0 || context.GetCaret().GetColumn() != 0)
		{
			context.GetCaret().SetPosition(new TextPosition(0, 0));
			context.SetDesiredColumn();
		}
	}
}
