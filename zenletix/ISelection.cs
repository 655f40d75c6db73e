/// <summary>
/// Span between two TextPositions, with length, index test and text.
/// </summary>
internal interface ISelection
{
	void SetEnd(TextPosition position);
	int GetLength();
	bool HasIndex(int index);
	TextPosition GetStart();
	TextPosition GetEnd();
	void SetStart(TextPosition position);
	string GetText();
}
