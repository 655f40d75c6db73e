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

	public void Apply()
	{
		document.UndoStack.AcceptChanges = false;
		document.Replace(offset, oldText.Length, newText);
		document.UndoStack.AcceptChanges = true;
	}

	public void Revert()
	{
		document.UndoStack.AcceptChanges = false;
		document.Replace(offset, newText.Length, oldText);
		document.UndoStack.AcceptChanges = true;
	}
}
