/// <summary>
/// The parts of WordSelector the key commands use: blank lines, leading whitespace, and the
/// bracket search (the offset of the bracket that closes or opens the nesting level at an offset,
/// counting nested pairs; -1 when there is none).
/// </summary>
sealed partial class WordSelector
{
	/// <summary>True when the line holds nothing but spaces and tabs.</summary>
	public static bool IsBlankLine(IDocument document, int line)
	{
		LineInfo info = document.GetLine(line);
		return SkipWhitespace(document, info.GetOffset()) == info.GetOffset() + info.GetLength();
	}

	/// <summary>The offset of the first character from offset on that is not a space or tab.</summary>
	public static int SkipWhitespace(IDocument document, int offset)
	{
		while (offset < document.GetLength() && (document.GetChar(offset) == ' ' || document.GetChar(offset) == '\t'))
		{
			offset++;
		}
		return offset;
	}

	public static int FindClosing(IDocument document, int offset, char openChar, char closeChar)
	{
		int depth = 1;
		for (int index = offset; index < document.GetLength(); index++)
		{
			char c = document.GetChar(index);
			if (c == openChar) depth++;
			else if (c == closeChar && --depth == 0) return index;
		}
		return -1;
	}

	public static int FindOpening(IDocument document, int offset, char openChar, char closeChar)
	{
		int depth = 1;
		for (int index = offset; index >= 0; index--)
		{
			char c = document.GetChar(index);
			if (c == closeChar) depth++;
			else if (c == openChar && --depth == 0) return index;
		}
		return -1;
	}
}
