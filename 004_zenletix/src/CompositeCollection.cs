/// <summary>
/// Initializes the items in order and finishes them in reverse, so the last item initialized is the
/// first one finished.
/// </summary>
sealed class CompositeCollection : EditCommandBase {

    public void InitializeAll() {
        for (int i = 0; i < this.Items.Count; i++)
        {
            this.Items[i].InitializeAll();
        }

    }

    public void FinishAll() {
        for (int i = this.Items.Count - 1; i >= 0; i--)
        {
            this.Items[i].FinishAll();
        }
    }
}
