/// <summary>
/// One step of the text editor's undo history: Undo takes the step back, Redo does it again.
/// </summary>
internal abstract class EditCommandBase
{
	public abstract void Undo();

	public abstract void Redo();
}
