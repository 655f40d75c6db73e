/*
 * Item with editable Text, read-only Description, and insertion into an EditContext.
 */
using System.Windows.Forms;

internal interface IToken
{
	string Text { get; set; }
	string Description { get; }
	bool Insert(EditContext context, char value);
}
