internal interface IFormatter
{
	System.Windows.Forms.ImageList GetImages();
	string GetName();
	int GetIndex();
	CharInfo GetItem(char value);
	bool Matches(IToken token, EditContext context, int position, char value);
	IToken[] SplitTokens(string text, EditContext context, char separator);
}
