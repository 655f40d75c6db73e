using System;

/// <summary>
/// A place in the document: a zero-based column within a zero-based line. Empty (-1, -1) means no place.
/// Positions order by line, then column.
/// </summary>
internal struct TextPosition
{
	public static readonly TextPosition Empty = new TextPosition(-1, -1);

	private int column;
	private int line;

	public TextPosition(int column, int line)
	{
		this.column = column;
		this.line = line;
	}

	public int GetLine()
	{
		return line;
	}

	public void SetLine(int value)
	{
		line = value;
	}

	/// <summary>The line, under the name the caret uses for it.</summary>
	public int GetRow()
	{
		return line;
	}

	public int GetColumn()
	{
		return column;
	}

	public void SetColumn(int value)
	{
		column = value;
	}

	public bool IsEmpty()
	{
		return column == Empty.column && line == Empty.line;
	}

	public static bool operator ==(TextPosition a, TextPosition b)
	{
		return a.column == b.column && a.line == b.line;
	}

	public static bool operator !=(TextPosition a, TextPosition b)
	{
		return !(a == b);
	}

	public static bool operator <=(TextPosition a, TextPosition b)
	{
		return a.line < b.line || (a.line == b.line && a.column <= b.column);
	}

	public static bool operator >=(TextPosition a, TextPosition b)
	{
		return b <= a;
	}

	public override bool Equals(object obj)
	{
		return obj is TextPosition && (TextPosition)obj == this;
	}

	public override int GetHashCode()
	{
		return (line << 16) ^ column;
	}
}
