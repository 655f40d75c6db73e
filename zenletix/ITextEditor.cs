/// <summary>
/// Editing helpers addressed by line/column or offset; Match and TryMatch search from a position
/// for an open and close char pair.
/// </summary>
internal interface ITextEditor
{
	void WriteChar(EditContext context, int line, int column, char value);
	int ReadChar(EditContext context, int position);
	void WriteRange(EditContext context, int start, int end);
	int Match(IDocument document, int position, char open, char close);
	int TryMatch(IDocument document, int position, char open, char close);
}
