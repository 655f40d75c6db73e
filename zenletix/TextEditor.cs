using System;
using System.Collections.Generic;

/// <summary>
/// The other half of the line table of a document (TextEditor.Replace.cs holds ReplaceText and RemoveRange):
/// splits inserted text into lines, finds lines by index and offset, has the highlighter parse the
/// lines an edit touched, and raises the line events.
/// </summary>
sealed partial class TextEditor
{
    private readonly IDocument document;
    private readonly PieceList lines = new PieceList();
    private ISearchProvider highlighter;

    /// <summary>A line left the table.</summary>
    public event EventHandler<InsertAction> LineRemoved;

    /// <summary>The size of a line changed: the RankedItem's rank is the change.</summary>
    public event EventHandler<RankedItem> LineLengthChanged;

    /// <summary>The number of lines changed.</summary>
    public event EventHandler<ExceptionEventArgs> LineCountChanged;

    public TextEditor(IDocument document)
    {
        this.document = document;
    }

    public int LineCount()
    {
        return lines.Count;
    }

    public LineInfo GetLine(int index)
    {
        return lines[index];
    }

    /// <summary>The index of the line that holds offset (the last line for the end of the text).</summary>
    public int LineOf(int offset)
    {
        return lines.ItemAt(offset).GetIndex();
    }

    public ISearchProvider GetHighlighter()
    {
        return highlighter;
    }

    public void SetHighlighter(ISearchProvider provider)
    {
        highlighter = provider;
        Reparse(0, LineCount());
    }

    /// <summary>Builds the table anew for the whole text.</summary>
    public void ReplaceAll(string text)
    {
        int lineCountBefore = LineCount();
        lines.Clear();
        InsertText(0, text);
        Reparse(0, LineCount());
        if (LineCount() != lineCountBefore)
            Raise(new ExceptionEventArgs(document, 0, LineCount() - lineCountBefore));
    }

    private void InsertText(int offset, string text)
    {
        LineInfo line = lines.ItemAt(offset);
        int column = offset - line.GetOffset();
        int position = 0;
        for (;;)
        {
            int delimiter = text.IndexOfAny(Delimiters, position);
            if (delimiter < 0) break;
            int delimiterLength = text[delimiter] == '\r' && delimiter + 1 < text.Length && text[delimiter + 1] == '\n' ? 2 : 1;
            int head = delimiter + delimiterLength - position;

            // The rest of the line after column moves to a new line with the old delimiter.
            LineInfo next = lines.InsertAfter(line, line.GetSize() - column);
            next.SetDelimiterLength(line.GetDelimiterLength());
            line.SetDelimiterLength(delimiterLength);
            ResizeLine(line, column + head);

            line = next;
            column = 0;
            position = delimiter + delimiterLength;
        }
        if (position < text.Length)
            ResizeLine(line, line.GetSize() + text.Length - position);
    }

    private static readonly char[] Delimiters = { '\r', '\n' };

    private void ResizeLine(LineInfo line, int size)
    {
        int delta = size - line.GetSize();
        lines.SetItemSize(line, size);
        EventHandler<RankedItem> handler = LineLengthChanged;
        if (delta != 0 && handler != null) handler(document, new RankedItem(document, line, delta));
    }

    /// <summary>Has the highlighter parse count lines from first on.</summary>
    private void Reparse(int first, int count)
    {
        if (highlighter == null) return;
        List<LineInfo> changed = new List<LineInfo>();
        for (int index = first; index < first + count && index < LineCount(); index++)
            changed.Add(lines[index]);
        highlighter.LoadSheets(document, changed);
    }

    private void Raise(InsertAction args)
    {
        EventHandler<InsertAction> handler = LineRemoved;
        if (handler != null) handler(document, args);
    }

    private void Raise(ExceptionEventArgs args)
    {
        EventHandler<ExceptionEventArgs> handler = LineCountChanged;
        if (handler != null) handler(document, args);
    }
}
