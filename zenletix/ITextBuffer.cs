/// <summary>
/// Character storage addressed by int position: insert, replace, append, read.
/// </summary>
internal interface ITextBuffer
{
	int GetLength();
	void Insert(int position, string text);
	void Replace(int position, int length, string text);
	char GetChar(int position);
	void Append(string text);
}
