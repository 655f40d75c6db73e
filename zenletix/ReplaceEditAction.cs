using System;

/// <summary>
/// Replaces a piece of document text and can put the previous text back.
/// </summary>
internal sealed class ReplaceEditAction : EditCommandBase
{
	private IDocument document;
	private int offset;
	private string oldText;
	private string newText;

	public ReplaceEditAction(IDocument document, int offset, string oldText, string newText)
	{
		this.document = document;
		this.offset = offset;
		this.oldText = oldText;
		this.newText = newText;
	}

	public override void Redo()
	{
		document.GetUndoStack().Enabled = false;
		document.Replace(offset, oldText.Length, newText);
		document.GetUndoStack().Enabled = true;
	}

	public override void Undo()
	{
		document.GetUndoStack().Enabled = false;
		document.Replace(offset, newText.Length, oldText);
		document.GetUndoStack().Enabled = true;
	}
}
