/*
 * Holds the GridCell ranges of one document and answers position queries about them. m_spans is
 * kept in GridCell order (start offset, then length), and m_spansByEnd is a copy ordered by end
 * line and column. ReplaceSpans rebuilds both together, and the binary searches in CollectStarting
 * and CollectEnding rely on that order. New results replace the list while matching ranges keep
 * their old flag, and Serialize and Deserialize save and restore offsets, lengths, texts and
 * flags.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Text;

internal sealed class SpanManager
{
    private IDocument m_document;
    private EventHandler m_changed;
    private List<GridCell> m_spans = new List<GridCell>();
    /// <summary>
    /// Holds the same cells as m_spans, sorted by EndComparer; it is rebuilt or cleared in
    /// ReplaceSpans, and Deserialize inserts restored cells into it in order.
    /// </summary>
    private List<GridCell> m_spansByEnd = new List<GridCell>();
    private IQueryProvider m_formatter = null;

    internal SpanManager(IDocument document, TextEditor editor)
    {
        m_document = document;
        document.SubscribeLookup(new NetworkEventHandler(OnDocumentChanged));
    }

    public IList<GridCell> GetSpans()
    {
        return m_spans.AsReadOnly();
    }

    public IQueryProvider GetFormatter()
    {
        return m_formatter;
    }

    public void SetFormatter(IQueryProvider formatter)
    {
        m_formatter = formatter;
    }

    private void OnDocumentChanged(object sender, ChangeArgs e)
    {
        int count = m_spans.Count;
        m_document.AdjustRanges<GridCell>(m_spans, e);
        // Only when AdjustRanges changed the number of ranges is a CaretCommand for the whole text
        // area registered.
        if (count != m_spans.Count)
            m_document.Register(new CaretCommand(SelectionScope.WholeTextArea));
    }

    public List<GridCell> GetSpansInRange(int line, int column)
    {
        List<GridCell> result = new List<GridCell>();
        if (m_spans != null)
        {
            for (int i = 0; i < m_spans.Count; i++)
            {
                GridCell span = m_spans[i];
                // Matches when (line, column) lies strictly inside the span. On the start line the
                // column must exceed the start column, and stay below the end column if the span
                // also ends there; the end line works the same way, and any line in between
                // matches. For a span from (2,4) to (2,9), columns 5 to 8 match.
                bool onStartLine = span.StartLine() == line && column > span.StartColumn()
                    && !(span.EndLine() == line && column >= span.EndColumn());
                bool onEndLine = span.EndLine() == line && column < span.EndColumn()
                    && !(span.StartLine() == line && column <= span.StartColumn());
                bool inside = line > span.StartLine() && line < span.EndLine();
                if (onStartLine || onEndLine || inside)
                    result.Add(span);
            }
        }
        return result;
    }

    private List<GridCell> CollectStarting(int line, int column, bool flaggedOnly)
    {
        List<GridCell> result = new List<GridCell>();
        if (m_spans != null)
        {
            // Start order agrees with the order m_spans is sorted in. On a miss, BinarySearch
            // returns the bitwise complement of the insertion point, which ~index undoes.
            int index = m_spans.BinarySearch(new GridCell(m_document, line, column, line, column), StartComparer.Instance);
            if (index < 0)
                index = ~index;

            for (; index < m_spans.Count; index++)
            {
                GridCell span = m_spans[index];
                if (span.StartLine() > line)
                    break;
                // Keeps spans that start after column, skipping unflagged ones when flaggedOnly is
                // set.
                if (span.StartColumn() > column && !(flaggedOnly && !span.IsFlagged()))
                    result.Add(span);
            }
        }
        return result;
    }

    public List<GridCell> GetSpansAt(int line)
    {
        // Column -1 admits every span that starts on the line.
        return CollectStarting(line, -1, false);
    }

    public List<GridCell> GetSpansEndingAt(int line)
    {
        return CollectStarting(line, -1, true);
    }

    public List<GridCell> GetSpansEndingIn(int line, int column)
    {
        return CollectStarting(line, column, true);
    }

    private List<GridCell> CollectEnding(int line, int column, bool flaggedOnly)
    {
        List<GridCell> result = new List<GridCell>();
        if (m_spans != null)
        {
            // Same walk as CollectStarting, over m_spansByEnd using end positions.
            int index = m_spansByEnd.BinarySearch(new GridCell(m_document, line, column, line, column), EndComparer.Instance);
            if (index < 0)
                index = ~index;

            for (; index < m_spansByEnd.Count; index++)
            {
                GridCell span = m_spansByEnd[index];
                if (span.EndLine() > line)
                    break;
                if (span.EndColumn() > column && !(flaggedOnly && !span.IsFlagged()))
                    result.Add(span);
            }
        }
        return result;
    }

    public List<GridCell> GetSpansEndingAtOffset(int line)
    {
        return CollectEnding(line, -1, false);
    }

    public List<GridCell> GetSpansEndingBefore(int line)
    {
        return CollectEnding(line, -1, true);
    }

    public bool HasSpansAt(int line)
    {
        return GetSpansAt(line).Count > 0;
    }

    public bool HasSpansEndingAt(int line)
    {
        return GetSpansEndingAtOffset(line).Count > 0;
    }

    public List<GridCell> GetSpansFromLine(int line)
    {
        List<GridCell> result = new List<GridCell>();
        if (m_spans != null)
        {
            foreach (GridCell span in m_spans)
            {
                // Only spans that start before and end after the line count; spans that start or
                // end on it do not.
                if (span.StartLine() < line && line < span.EndLine())
                    result.Add(span);
            }
        }
        return result;
    }

    public bool HasSpansFrom(int line)
    {
        return GetSpansFromLine(line).Count > 0;
    }

    public bool AllSpansFlagged(int line)
    {
        foreach (GridCell span in GetSpansFromLine(line))
        {
            // Returns false at the first flagged spanning range, so the result is true only when
            // none is flagged, including when there are none.
            if (span.IsFlagged())
                return false;
        }
        return true;
    }

    /// <summary>A folded span that starts on an earlier line and ends on this one, or null.</summary>
    public GridCell GetFoldedSpanEndingAt(int line)
    {
        foreach (GridCell span in GetSpansEndingAtOffset(line))
            if (span.IsFlagged() && span.EndLine() == line && span.StartLine() < line)
                return span;
        return null;
    }

    public List<GridCell> GetNonOverlappingSpans()
    {
        List<GridCell> result = new List<GridCell>();
        if (m_spans != null)
        {
            Point last = new Point(0, 0);
            foreach (GridCell span in m_spans)
            {
                bool afterLast = span.StartLine() > last.Y
                    || (span.StartLine() == last.Y && span.StartColumn() >= last.X);
                if (span.IsFlagged() && afterLast)
                {
                    result.Add(span);
                    // Point stores the column as X and the line as Y.
                    last = new Point(span.EndColumn(), span.EndLine());
                }
            }
        }
        return result;
    }

    public void SetSpanData(string query, object data)
    {
        ReplaceSpans(m_formatter.Execute(m_document, query, data));
    }

    public void ReplaceSpans(List<GridCell> spans)
    {
        int count = m_spans.Count;
        lock (this)
        {
            if (!(spans == null || spans.Count == 0))
            {
                // Sorting by offset then length lets the new list be matched against the current
                // one, which ReplaceSpans left in the same order.
                spans.Sort();
                if (m_spans.Count == spans.Count)
                {
                    // With equal counts, flags are copied by position, pairing the i-th new span
                    // with the i-th old one whatever their offsets.
                    for (int i = 0; i < m_spans.Count; i++)
                        spans[i].SetFlag(m_spans[i].IsFlagged());
                    m_spans = spans;
                }
                else
                {
                    int oldIndex = 0;
                    int newIndex = 0;
                    // Otherwise both sorted lists are walked together: a larger new span advances
                    // the old index, an equal one takes the old flag, and a smaller one keeps its
                    // own. With equal lengths, old offsets 10, 20, 30 against new 10, 25, 30, 40
                    // copy flags for 10 and 30.
                    while (oldIndex < m_spans.Count && newIndex < spans.Count)
                    {
                        int comparison = spans[newIndex].CompareTo(m_spans[oldIndex]);
                        if (comparison > 0)
                        {
                            oldIndex++;
                        }
                        else
                        {
                            if (comparison == 0)
                                spans[newIndex].SetFlag(m_spans[oldIndex].IsFlagged());
                            newIndex++;
                        }
                    }
                }
            }

            // A null list clears both lists; any other list, even an empty one, becomes current
            // along with a fresh end-ordered copy.
            if (spans != null)
            {
                m_spans = spans;
                m_spansByEnd = new List<GridCell>(spans);
                m_spansByEnd.Sort(EndComparer.Instance);
            }
            else
            {
                m_spans.Clear();
                m_spansByEnd.Clear();
            }
        }

        // Outside the lock, a change in span count registers a CaretCommand for the whole text
        // area and refreshes the document.
        if (count != m_spans.Count)
        {
            m_document.Register(new CaretCommand(SelectionScope.WholeTextArea));
            m_document.CommitUpdate();
        }
    }

    public string Serialize()
    {
        StringBuilder builder = new StringBuilder();
        // Writes four fields per span, each followed by the same separator: start offset, length,
        // text and flag.
        foreach (GridCell span in m_spans)
        {
            builder.Append(span.Row());
            builder.Append(StringDecoder.Lookup(1450704244));
            builder.Append(span.Column());
            builder.Append(StringDecoder.Lookup(1450704244));
            builder.Append(span.GetText());
            builder.Append(StringDecoder.Lookup(1450704244));
            builder.Append(span.IsFlagged());
            builder.Append(StringDecoder.Lookup(1450704244));
        }
        return builder.ToString();
    }

    public void Deserialize(string data)
    {
        // A parse or index error ends processing silently; groups already applied stay applied and
        // no event is raised.
        try
        {
            string[] parts = data.Split(new char[] { '\n' });
            int index = 0;
            while (index < parts.Length && parts[index].Length > 0)
            {
                int offset = int.Parse(parts[index]);
                int length = int.Parse(parts[index + 1]);
                string text = parts[index + 2];
                bool flagged = bool.Parse(parts[index + 3]);

                bool found = false;
                foreach (GridCell span in m_spans)
                {
                    // A span with the same offset and length only takes the stored flag and keeps
                    // its text; otherwise a new cell is inserted in order into both lists.
                    if (span.Row() == offset && span.Column() == length)
                    {
                        span.SetFlag(flagged);
                        found = true;
                        break;
                    }
                }

                if (!found)
                {
                    GridCell cell = new GridCell(m_document, offset, length, text, flagged);
                    int pos = m_spans.BinarySearch(cell);
                    m_spans.Insert(pos < 0 ? ~pos : pos, cell);
                    int endPos = m_spansByEnd.BinarySearch(cell, EndComparer.Instance);
                    m_spansByEnd.Insert(endPos < 0 ? ~endPos : endPos, cell);
                }

                index += 4;
            }

            // Split always returns at least one element, so the event fires whenever parsing
            // finishes.
            if (parts.Length > 0)
                RaiseChanged(EventArgs.Empty);
        }
        catch (Exception)
        {
        }
    }

    public void RaiseChanged(EventArgs e)
    {
        if (m_changed != null)
            m_changed(this, e);
    }

    /// <summary>
    /// Synchronized locks on this instance, the same monitor ReplaceSpans takes with lock(this).
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddChanged(EventHandler handler)
    {
        m_changed += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveChanged(EventHandler handler)
    {
        m_changed -= handler;
    }

    private sealed class StartComparer : IComparer<GridCell>
    {
        public static readonly StartComparer Instance = new StartComparer();

        /// <summary>
        /// Orders by start line, then start column; EndComparer does the same with end positions.
        /// </summary>
        public int Compare(GridCell x, GridCell y)
        {
            if (x.StartLine() < y.StartLine())
                return -1;
            if (x.StartLine() == y.StartLine())
                return x.StartColumn().CompareTo(y.StartColumn());
            return 1;
        }
    }

    private sealed class EndComparer : IComparer<GridCell>
    {
        public static readonly EndComparer Instance = new EndComparer();

        public int Compare(GridCell x, GridCell y)
        {
            if (x.EndLine() < y.EndLine())
                return -1;
            if (x.EndLine() == y.EndLine())
                return x.EndColumn().CompareTo(y.EndColumn());
            return 1;
        }
    }
}
