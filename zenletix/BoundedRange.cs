/// <summary>
/// The other half of BoundedRange (BoundedRange.Ends.cs): a selected range from start to end in a document,
/// measured in document offsets.
/// </summary>
sealed partial class BoundedRange
{
	private IDocument document;
	private TextPosition start;
	private TextPosition end;

	public TextPosition GetStart()
	{
		return start;
	}

	public TextPosition GetEnd()
	{
		return end;
	}

	public int GetLength()
	{
		return document.Register(end) - document.Register(start);
	}

	public bool HasIndex(int index)
	{
		return index >= document.Register(start) && index < document.Register(end);
	}

	public string GetText()
	{
		int offset = document.Register(start);
		return document.GetText(offset, document.Register(end) - offset);
	}
}
