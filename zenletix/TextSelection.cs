using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// The selection of a text area: the selected ranges of the document. Collapse removes the
/// selected text and leaves no range.
/// </summary>
internal sealed class TextSelection
{
    private readonly EditContext context;
    private readonly List<BoundedRange> ranges = new List<BoundedRange>();
    private TextPosition anchor = TextPosition.Empty;
    private EventHandler changed;

    public TextSelection(EditContext context)
    {
        this.context = context;
    }

    /// <summary>Selects the text from start to end (in either order).</summary>
    public void SetRange(TextPosition start, TextPosition end)
    {
        ranges.Clear();
        anchor = start;
        if (end <= start)
        {
            TextPosition first = end;
            end = start;
            start = first;
        }
        ranges.Add(new BoundedRange(context.GetDocument(), start, end));
        OnChanged();
    }

    public void AddChangedHandler(EventHandler handler)
    {
        changed += handler;
    }

    private void OnChanged()
    {
        if (changed != null) changed(this, EventArgs.Empty);
    }

    /// <summary>The selected text, the ranges one after another.</summary>
    public string GetText()
    {
        StringBuilder text = new StringBuilder();
        IDocument document = context.GetDocument();
        foreach (BoundedRange range in ranges)
        {
            int start = document.Register(range.GetStart());
            text.Append(document.GetText(start, document.Register(range.GetEnd()) - start));
        }
        return text.ToString();
    }

    /// <summary>True when some selected range may not be edited.</summary>
    public bool IsProtected()
    {
        foreach (BoundedRange range in ranges)
            if (!context.CanModify(context.GetDocument().Register(range.GetStart()))) return true;
        return false;
    }

    /// <summary>
    /// Extends the selection from its anchor to a position; without a selection the anchor is
    /// where the caret was (from). Shift+move commands call it.
    /// </summary>
    public void ExtendTo(TextPosition from, TextPosition to)
    {
        TextPosition start = HasRanges() && !anchor.IsEmpty() ? anchor : from;
        SetRange(start, to);
        context.Redraw();
    }

    /// <summary>Extends the selection to a position, from the caret when nothing is selected.</summary>
    public void ExtendTo(TextPosition to)
    {
        ExtendTo(context.GetCaret().GetPosition(), to);
    }

    /// <summary>Drops the selected ranges and leaves the text as it is.</summary>
    public void Clear()
    {
        if (!HasRanges()) return;
        ranges.Clear();
        anchor = TextPosition.Empty;
        OnChanged();
        context.Redraw();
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
        OnChanged();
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

    /// <summary>Where the mouse selection started: 0 none, 1 the margin (whole lines), 2 the text.</summary>
    public readonly MouseSelection MouseState = new MouseSelection();

    internal sealed class MouseSelection
    {
        public int Mode;
    }

    public TextPosition GetAnchor()
    {
        return anchor;
    }

    public void SetAnchor(TextPosition position)
    {
        anchor = position;
    }

    /// <summary>Where a whole-line selection dragged down to a line ends: the start of the next line, or the end of the last.</summary>
    public TextPosition GetLineAnchor(int line)
    {
        IDocument document = context.GetDocument();
        if (line + 1 < document.GetLineCount()) return new TextPosition(0, line + 1);
        return new TextPosition(document.GetLine(line).GetLength(), line);
    }

    /// <summary>True when a lies at or after b.</summary>
    public bool IsAfter(TextPosition a, TextPosition b)
    {
        return a >= b;
    }

    /// <summary>True when a selected range holds the offset.</summary>
    public bool ContainsOffset(int offset)
    {
        return FindSelectionAt(offset) != null;
    }

    /// <summary>The selected range that holds the offset, or null.</summary>
    public ISelection FindSelectionAt(int offset)
    {
        foreach (BoundedRange range in ranges)
            if (range.HasIndex(offset)) return range;
        return null;
    }

    public void AddSelection(BoundedRange range)
    {
        ranges.Add(range);
        OnChanged();
        context.Redraw();
    }
}
