using System.Windows.Forms;

internal interface IToken
{
	void SetText(string text);
	string GetText();
	bool Accepts(EditContext context, char value);
}
