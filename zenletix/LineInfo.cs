using System.Collections.Generic;

/// <summary>
/// One line of a document's line table (PieceList). Its size counts the line's text and its
/// delimiter (\r\n, \n or \r); its length only the text. The highlighter keeps the line's runs and
/// the parser state at its end. As an ILineInfo, Row is the line's offset and Column its length.
/// </summary>
internal sealed class LineInfo : ILineInfo
{
    private int size;
    private int delimiterLength;
    private int state;
    private List<StyledRun> runs;

    /// <summary>The line's place in the tree.</summary>
    public PieceList.PieceEnumerator Position;

    public int GetIndex()
    {
        if (!Position.IsValid()) return -1;
        return PieceList.IndexOf(Position.inner.node);
    }

    public int GetOffset()
    {
        return PieceList.OffsetOf(Position.inner.node);
    }

    public int GetLength()
    {
        return size - delimiterLength;
    }

    public int GetSize()
    {
        return size;
    }

    /// <summary>Sets the size (text and delimiter); PieceList.SetItemSize recounts the tree.</summary>
    public void SetLength(int value)
    {
        size = value;
    }

    public int GetDelimiterLength()
    {
        return delimiterLength;
    }

    public void SetDelimiterLength(int value)
    {
        delimiterLength = value;
    }

    public int GetState()
    {
        return state;
    }

    public void SetState(int value)
    {
        state = value;
    }

    public List<StyledRun> GetRuns()
    {
        return runs;
    }

    public void SetRuns(List<StyledRun> value)
    {
        runs = value;
    }

    /// <summary>
    /// Characters from start on are about to be removed: the runs no longer fit the text, and a
    /// removal that reaches into the delimiter shortens it.
    /// </summary>
    public void RemoveRange(ref PendingEdit edit, int start, int length)
    {
        runs = null;
        int intoDelimiter = start + length - GetLength();
        if (intoDelimiter > 0)
            delimiterLength -= System.Math.Min(intoDelimiter, delimiterLength);
    }

    /// <summary>The text of next (which follows at column) joins this line and its delimiter with it.</summary>
    public void Append(LineInfo next, int column)
    {
        runs = null;
        delimiterLength = next.delimiterLength;
    }

    /// <summary>The line leaves the table; the edit detaches it when it completes.</summary>
    public void Release(ref PendingEdit edit)
    {
        runs = null;
        edit.Add(this);
    }

    public int Row()
    {
        return GetOffset();
    }

    public void Row(int value)
    {
        throw new System.NotSupportedException();
    }

    public int Column()
    {
        return GetLength();
    }

    public void Column(int value)
    {
        throw new System.NotSupportedException();
    }
}
