/// <summary>
/// Moves the caret to the very start of the document.
/// </summary>
internal class ClearSelectionStrategy : ShortcutAwareCommand
{
	public override void Execute(EditContext context)
	{
		if (context.Caret.Line != 0 || context.Caret.Column != 0)
		{
			context.Caret.Position = new TextPosition(0, 0);
			context.UpdateDesiredColumn();
		}
	}
}
