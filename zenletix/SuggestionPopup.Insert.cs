/// <summary>
/// The other half of the completion popup: putting the chosen entry into the document.
/// </summary>
internal sealed partial class SuggestionPopup
{
    /// <summary>
    /// Replaces the text typed since the popup opened with the selected entry (the formatter inserts
    /// it at the start of that text, told the key that chose it) and closes the popup. Returns
    /// whether the key was used up by the insertion.
    /// </summary>
    private bool InsertSelectedItem(char ch)
    {
        IToken data = list.GetSelectedItem();
        bool result = false;
        if (data != null)
        {
            host.BeginUpdate();
            try
            {
                if (finalCursorPosition > initialCursorPosition)
                    document.Remove(initialCursorPosition, finalCursorPosition - initialCursorPosition);
                host.GetEditorPanel().GetController().SetPosition(document.GetPosition(initialCursorPosition));
                result = source.Matches(data, host.GetEditorPanel().GetView(), initialCursorPosition, ch);
            }
            finally
            {
                host.EndUpdate();
            }
        }
        Close();
        return result;
    }
}
