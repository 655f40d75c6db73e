/*
 * Represents one marked text range. As the constructors set them, row holds its start offset and
 * column its length, and the range also carries a description text, a SpanStyle and a flag. Line
 * and column of both ends are worked out lazily through the document and cached; m_startLine and
 * m_endLine at -1 mean not yet computed, and the Row and Column setters reset them. CompareTo
 * orders cells by offset, then length.
 */
using System;

internal sealed partial class GridCell : GridPosition, IComparable
{
    private int m_startColumn;
    private int m_endColumn;
    private bool m_flagged = false;
    private string m_text = StringDecoder.Lookup(1450704176);
    private SpanStyle m_style;
    private IDocument m_document = null;
    private int m_startLine = -1;
    private int m_endLine = -1;

    public GridCell(IDocument document, int offset, int length, string text, bool flagged)
    {
        // Offset and length are stored as given, with no clamping.
        m_document = document;
        row = offset;
        column = length;
        m_text = text;
        m_flagged = flagged;
    }

    public GridCell(IDocument document, int startLine, int startColumn, int endLine, int endColumn, SpanStyle style, string text, bool flagged)
    {
        m_document = document;
        // Lines are clamped to 0 through line count minus 1, and each column to the line's Column
        // value, so out-of-range input still yields a range inside the document.
        startLine = Math.Min(document.GetLineCount() - 1, Math.Max(startLine, 0));
        ILineInfo start = document.GetLine(startLine);
        endLine = Math.Min(document.GetLineCount() - 1, Math.Max(endLine, 0));
        ILineInfo end = document.GetLine(endLine);
        if (string.IsNullOrEmpty(text))
            text = StringDecoder.Lookup(1450704176);
        SetStyle(style);
        m_text = text;
        row = start.Row() + Math.Min(startColumn, start.Column());
        // Length is the end position minus the start position; a start of 40 and an end of 52 give
        // 12.
        column = end.Row() + Math.Min(endColumn, end.Column()) - row;
        m_flagged = flagged;
    }

    public GridCell(IDocument document, int startLine, int startColumn, int endLine, int endColumn)
        : this(document, startLine, startColumn, endLine, endColumn, null, null, false)
    {
    }

    private static void ComputePosition(IDocument document, int offset, out int line, out int lineColumn)
    {
        // An offset past the end of the text gives a line one beyond GetLineCount() and column 1.
        // A negative offset gives -1 for both, which leaves the cached line at -1, so it is
        // recomputed on every call.
        if (offset > document.GetLength())
        {
            line = document.GetLineCount() + 1;
            lineColumn = 1;
        }
        else if (offset < 0)
        {
            line = -1;
            lineColumn = -1;
        }
        else
        {
            line = document.GetLineIndex(offset);
            // The column is the distance from the line's starting offset.
            lineColumn = offset - document.GetLine(line).GetOffset();
        }
    }

    public SpanStyle GetStyle()
    {
        return m_style;
    }

    public void SetStyle(SpanStyle style)
    {
        m_style = style;
    }

    public int StartLine()
    {
        if (m_startLine < 0)
            ComputePosition(m_document, row, out m_startLine, out m_startColumn);
        return m_startLine;
    }

    public int StartColumn()
    {
        if (m_startLine < 0)
            ComputePosition(m_document, row, out m_startLine, out m_startColumn);
        return m_startColumn;
    }

    public int EndLine()
    {
        if (m_endLine < 0)
            ComputePosition(m_document, row + column, out m_endLine, out m_endColumn);
        return m_endLine;
    }

    public int EndColumn()
    {
        if (m_endLine < 0)
            ComputePosition(m_document, row + column, out m_endLine, out m_endColumn);
        return m_endColumn;
    }

    public override void Row(int value)
    {
        {
            base.Row(value);
            // Moving the start invalidates both cached ends, since the end is start plus length.
            m_startLine = -1;
            m_endLine = -1;
        }
    }

    public override void Column(int value)
    {
        {
            base.Column(value);
            // A new length changes only the end.
            m_endLine = -1;
        }
    }

    public bool IsFlagged()
    {
        return m_flagged;
    }

    public void SetFlag(bool flagged)
    {
        m_flagged = flagged;
    }

    public string GetText()
    {
        return m_text;
    }

    public string GetContent()
    {
        return m_document.GetText(row, column);
    }

    public int CompareTo(object obj)
    {
        if (!(obj is GridCell))
            throw new ArgumentException();

        GridCell other = (GridCell)obj;
        // With the same start, the shorter range sorts first.
        if (row == other.row)
            return column.CompareTo(other.column);
        return row.CompareTo(other.row);
    }
}
