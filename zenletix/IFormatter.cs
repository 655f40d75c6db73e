/// <summary>
/// Completion-style contract: supplies images, a preselection and a default index, processes typed
/// chars, and builds IToken arrays from text, a context and a separator.
/// </summary>
internal interface IFormatter
{
	System.Windows.Forms.ImageList GetImageList();
	string GetPreSelection();
	int GetDefaultIndex();
	CharInfo ProcessKey(char value);
	bool Matches(IToken token, EditContext context, int position, char value);
	IToken[] GenerateItems(string text, EditContext context, char separator);
}
