/// <summary>
/// Initializes the items in order and finishes them in reverse, so the last item initialized is the
/// first one finished.
/// </summary>
sealed class CompositeCommand : EditCommandBase {

    public readonly System.Collections.Generic.List<EditCommandBase> Items = new System.Collections.Generic.List<EditCommandBase>();

    /// <summary>
    /// Takes the top count commands off the stack, keeping them in the order they were pushed.
    /// </summary>
    public CompositeCommand(System.Collections.Generic.Stack<EditCommandBase> stack, int count) {
        for (int i = 0; i < count; i++)
        {
            this.Items.Insert(0, stack.Pop());
        }
    }

    public override void Redo() {
        for (int i = 0; i < this.Items.Count; i++)
        {
            this.Items[i].Redo();
        }

    }

    public override void Undo() {
        for (int i = this.Items.Count - 1; i >= 0; i--)
        {
            this.Items[i].Undo();
        }
    }
}
