using System.Collections.Generic;

/// <summary>
/// Keeps executed commands on an undo stack and undone ones on a redo stack. After each change it
/// calls UpdateHistoryButtons with whether the undo stack and the redo stack are empty, in that order.
/// </summary>
internal sealed class UndoRedoStack
{
    private readonly IViewOptions view;
    private readonly Stack<IRefreshable> undoStack = new Stack<IRefreshable>();
    private readonly Stack<IRefreshable> redoStack = new Stack<IRefreshable>();

    public UndoRedoStack(IViewOptions presenter)
    {
        this.view = presenter;
    }

    /// <summary>
    /// Both descriptions fall back to the same fixed text when their stack is empty.
    /// </summary>
    public string GetUndoText()
    {
        if (this.undoStack.Count <= 0)
        {
            return StringDecoder.Lookup(1450684930);
        }
        return this.undoStack.Peek().GetDescription();
    }

    public string GetRedoText()
    {
        if (this.redoStack.Count <= 0)
        {
            return StringDecoder.Lookup(1450684930);
        }
        return this.redoStack.Peek().GetDescription();
    }

    /// <summary>
    /// Undoing an empty history does nothing and leaves the view state unchanged.
    /// </summary>
    public void Undo()
    {
        if (this.undoStack.Count > 0)
        {
            IRefreshable item = this.undoStack.Pop();
            item.RestorePosition();
            this.redoStack.Push(item);
            this.view.UpdateHistoryButtons(this.undoStack.Count == 0, this.redoStack.Count == 0);
        }
    }

    public void Redo()
    {
        if (this.redoStack.Count > 0)
        {
            IRefreshable item = this.redoStack.Pop();
            item.Apply();
            this.undoStack.Push(item);
            this.view.UpdateHistoryButtons(this.undoStack.Count == 0, this.redoStack.Count == 0);
        }
    }

    /// <summary>
    /// Records a command without calling Apply, so its change must already be in effect; Undo later
    /// reverses it with RestorePosition. Clearing the redo stack drops undone commands, because
    /// they no longer follow from the current state.
    /// </summary>
    public void Push(IRefreshable command)
    {
        this.undoStack.Push(command);
        this.redoStack.Clear();
        this.view.UpdateHistoryButtons(this.undoStack.Count == 0, this.redoStack.Count == 0);
    }
}
