using System.Collections.Generic;

/// <summary>
/// The selection of a text area: the selected ranges of the document. Collapse removes the
/// selected text and leaves no range.
/// </summary>
internal sealed class TextSelection
{
    private readonly EditContext context;
    private readonly List<BoundedRange> ranges = new List<BoundedRange>();

    public TextSelection(EditContext context)
    {
        this.context = context;
    }

    /// <summary>Selects the text from start to end (in either order).</summary>
    public void SetRange(TextPosition start, TextPosition end)
    {
        ranges.Clear();
        if (end <= start)
        {
            TextPosition first = end;
            end = start;
            start = first;
        }
        ranges.Add(new BoundedRange(context.GetDocument(), start, end));
    }

    /// <summary>True when some text is selected.</summary>
    public bool IsActive()
    {
        return HasRanges() && !IsEmpty();
    }

    public bool HasRanges()
    {
        return ranges.Count > 0;
    }

    /// <summary>True when no range holds a character.</summary>
    public bool IsEmpty()
    {
        foreach (BoundedRange range in ranges)
            if (range.GetLength() > 0) return false;
        return true;
    }

    public List<BoundedRange> GetRanges()
    {
        return ranges;
    }

    /// <summary>Removes the selected text from the document (last range first) and clears the ranges.</summary>
    public void Collapse()
    {
        IDocument document = context.GetDocument();
        for (int index = ranges.Count - 1; index >= 0; index--)
        {
            int start = document.Register(ranges[index].GetStart());
            int end = document.Register(ranges[index].GetEnd());
            if (end > start) document.Remove(start, end - start);
        }
        ranges.Clear();
        context.Redraw();
    }

    /// <summary>The selected columns of a line.</summary>
    public LayoutMetrics GetLineRange(int line)
    {
        foreach (BoundedRange range in ranges)
        {
            TextPosition start = range.GetStart();
            TextPosition end = range.GetEnd();
            if (line < start.GetLine() || line > end.GetLine()) continue;
            if (line > start.GetLine() && line < end.GetLine()) return LayoutMetrics.FullLine;
            int first = line == start.GetLine() ? start.GetColumn() : 0;
            int last = line == end.GetLine() ? end.GetColumn() : int.MaxValue;
            if (first == 0 && last == int.MaxValue) return LayoutMetrics.FullLine;
            return new LayoutMetrics(first, last);
        }
        return LayoutMetrics.None;
    }
}
