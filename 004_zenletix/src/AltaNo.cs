using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Xml;

sealed partial class RowPainter : ControlBase, IDisposable {
            private void PaintRow(Graphics g, int line, Rectangle bounds) {
                Debug.Assert(line >= 0);

                Brush lineBrush = GetLineBackground(line);
                Brush background = Editor.Enabled ? lineBrush : SystemBrushes.InactiveBorder;

                if (line >= Editor.GetDocument().GetLineCount()) {
                    g.FillRectangle(background, bounds);

                    if (GetOptions().ShowEndMarker()) this.DrawEndMarker(g, bounds.Left, bounds.Top);
                    if (GetOptions().ShowGuides()) DrawGuides(g, bounds);

                    return;
                }

                int x = bounds.X;
                int column = 0;

                rowExtent = 0;

                if (GetOptions().DrawCells()) {
                    for (;;) {
                        List<GridCell> cells = Editor.GetDocument().GetGrid().GetSpansEndingIn(line, column - 1);

                        if (cells == null || cells.Count == 0) {
                            if (line < Editor.GetDocument().GetLineCount())
                                x = this.DrawText(g, line, column, Editor.GetDocument().GetLine(line).GetLength(), bounds, x);
                            break;
                        }

                        GridCell first = cells[0];
                        GridCell cell;
                        using (List<GridCell>.Enumerator it = cells.GetEnumerator()) {
                                while (it.MoveNext()) {
                                    cell = it.Current;
                                    if (cell.StartColumn() < first.StartColumn()) first = cell;
                                }
                        }

                        cells.Clear();

                        x = this.DrawText(g, line, column, first.StartColumn(), bounds, x);

                        column = first.EndColumn();
                        line = first.EndLine();

                        if (line >= Editor.GetDocument().GetLineCount()) {
                            Debug.Assert(false, StringDecoder.Lookup(1450703899));
                            break;
                        }

                        LayoutMetrics range = Editor.GetSelection().GetLineRange(line);

                        bool selected = LayoutMetrics.FullLine.Equals(range)
                            || (first.StartColumn() >= range.FirstColumn()
                            && !(first.EndColumn() > range.LastColumn()));

                        x = this.DrawCell(g, line, x, bounds, first.GetText(), selected);
                    }
                } else
                    x = this.DrawText(g, line, 0, Editor.GetDocument().GetLine(line).GetLength(), bounds, x);

                if (line < Editor.GetDocument().GetLineCount()) {
                    LayoutMetrics lineRange = Editor.GetSelection().GetLineRange(line);

                    LineInfo info = Editor.GetDocument().GetLine(line);
                    ColorStyle endStyle = GetStyle(@"WhiteSmoke");

                    bool selectedToEnd = lineRange.LastColumn() > info.GetLength() || LayoutMetrics.FullLine.Equals(lineRange);
                    if (GetOptions().ShowLineEndMarker()) {
                        ColorStyle markerStyle = GetStyle(@"Transparent");
                        x += this.DrawMarker(g, markerStyle.GetForeground(), selectedToEnd ? lineBrush : background, x, bounds.Y);

                    } else if (selectedToEnd) {
                        g.FillRectangle(PenBrushCache.GetBrush(endStyle.GetBackground()), new RectangleF(x, bounds.Y, GetCharWidth(), bounds.Height));
                        x += GetCharWidth();
                    }

                    var restBrush = selectedToEnd && GetOptions().ExtendSelection() ? lineBrush : background;

                    g.FillRectangle(restBrush, new RectangleF(x, bounds.Y, bounds.Width - x + bounds.X, bounds.Height));
                }

                if (GetOptions().ShowGuides()) DrawGuides(g, bounds);
            }

        private int ColumnAt(Graphics g, LineInfo line, int from, int to, ref int x, int limit) {
                if (from == to) return -1;

                Debug.Assert(from < to);
                Debug.Assert(x < limit);

                int tabSize = GetDocument().GetSettings().GetTabSize();
                StyleKey key = GetOptions().GetStyleKey();

                List<StyledRun> runs = line.GetRuns();
                if (runs == null)
                    return 0;

                int column = 0;
                for (int index = 0; index < runs.Count; ++index) {
                        StyledRun run = runs[index];

                        if (column >= to) {
                            return -1;

                        } else if (column + run.GetLength() >= from) {
                                SegmentKind kind = run.GetKind();

                                int next;

                                switch (kind) {
                                        case SegmentKind.Space:
                                                next = x + symbolWidth;
                                                if (next >= limit) return PicksLeft(limit, x, next) ? column : column + 1;

                                                break;

                                        case SegmentKind.Tab:
                                                x = ((x + 4) / tabSize / GetCharWidth()) * tabSize * GetCharWidth();
                                                next = x + tabSize * GetCharWidth();
                                                if (next >= limit) return PicksLeft(limit, x, next) ? column : column + 1;

                                                break;

                                        case SegmentKind.Text:
                                                int textStart = Math.Max(column, from), count = Math.Min(column + run.GetLength(), to) - textStart;

                                                string text = GetDocument().GetText(line.GetOffset() + textStart, count); // the character sequence to draw
                                                Font font = run.GetFont(key) ?? key.DefaultFont();

                                                next = x + MeasureText(g, text, font);
                                                if (next >= limit) {
                                                        for (int i = 0; i < text.Length; ++i) {
                                                                next = x + MeasureText(g, text[i].ToString(), font);
                                                                if (next >= limit) {
                                                                        if (PicksLeft(limit, x, next)) return textStart + i;
                                                                        else return textStart + i + 1;
                                                                }

                                                                x = next;
                                                        }

                                                        return textStart + text.Length;
                                                }

                                                break;

                                        default:
                                                throw new NotSupportedException();
                                }

                                x = next;
                        }

                        column += run.GetLength();
                }

                return column;
        }
}

internal partial class DocumentOpener : ShortcutAwareCommand {
        internal static void OpenDocument(EditContext context) {
            Debug.Assert(context.GetSelection().HasRanges());

            if (context.GetSelection().IsEmpty()) {
            } else {
                context.BeginUpdate();
                    context.GetCaret().SetPosition(context.GetSelection().GetRanges()[0].GetStart());
                    context.GetSelection().Collapse();
                context.ScrollToCaret();
                context.EndUpdate();
            }
        }
}

internal sealed partial class TextDocument : IDocument {
            public void SetText(string text) {
                Debug.Assert(this.buffer != null);
                Debug.Assert(editor != null);

                this.Notify(new ChangeArgs(this, 0, 0, text));

                buffer.Append(text);
                editor.ReplaceAll(text);

                history.Clear();

                NotifyChanged(new ChangeArgs(this, 0, 0, text));

                this.Notify(EventArgs.Empty);
            }

        public void AdjustRanges<T>(List<T> items, ChangeArgs change) where T : ILineInfo {
                int removed = change.GetRemovedLength() > 0 ? change.GetRemovedLength() : 0;
                int inserted = change.GetInsertedText() != null ? change.GetInsertedText().Length : 0;

                for (int index = 0; index < items.Count; ++index) {
                        ILineInfo item = items[index];

                        int start = item.Row();
                        int end = item.Row() + item.Column();

                        if (change.GetOffset() <= start) {
                                start -= removed;
                                if (start < change.GetOffset()) start = change.GetOffset();
                        }

                        if (change.GetOffset() < end) {
                                end -= removed;
                                if (end < change.GetOffset()) end = change.GetOffset();
                        }

                        Debug.Assert(start <= end);
                        if (start == end)
                                items.RemoveAt(index--);
                        else {
                                if (change.GetOffset() <= start) start += inserted;
                                if (change.GetOffset() < end) end += inserted;
                                Debug.Assert(start < end);

                                item.Row(start);
                                item.Column(end - start);
                        }
                }
        }
}

    sealed partial class PieceList : ICollection<LineInfo>, IList<LineInfo>, IEnumerable<LineInfo>, IEnumerable
    {
        public PieceList() { tree = new NodeTree<PieceNode, PieceComparer>(default(PieceComparer)); Clear(); }

        private TreeNode<PieceNode> NodeAt(int index) {
                if (index < 0 || index >= tree.Count) throw new ArgumentOutOfRangeException(nameof(index), index, "" + (tree.Count - 1));

                var node = tree.Root;

                for (
                    ; ;
                    ) {
                    if (node.Left != null && index < node.Left.Value.count) node = node.Left;
                    else {
                        if (node.Left != null) index -= node.Left.Value.count;
                        if (index == 0) return node;
                        --index;
                        node = node.Right;
                    }
                }
        }

        private static int IndexOfNode(TreeNode<PieceNode> node) {
                int index = node.Left != null ? node.Left.Value.count : 0;

                for (; node.Parent != null; node = node.Parent) {
                    if (node.Parent.Right == node) {
                        if (node.Parent.Left != null) index += node.Parent.Left.Value.count;
                        ++index;
                    }
                }

                return index;
        }

        private TreeNode<PieceNode> NodeAtOffset(int offset) {
                if (offset < 0 || offset > this.TotalLength()) throw new ArgumentOutOfRangeException(nameof(offset), offset, "" + this.TotalLength());

                if (offset == this.TotalLength()) {
                    if (tree.Root == null) throw new InvalidOperationException(StringDecoder.Lookup(1450701686));

                    return tree.Root.GetRightMost();
                }

                var node = tree.Root;

                for (
                    ; ;
                    ) {
                    if (node.Left != null && offset < node.Left.Value.size) node = node.Left;
                    else {
                        if (node.Left != null) offset -= node.Left.Value.size;
                        offset -= node.Value.line.GetSize();
                        if (offset < 0) return node;
                        node = node.Right;
                    }
                }
        }

        private static int OffsetOfNode(TreeNode<PieceNode> node) {
                int offset = node.Left != null ? node.Left.Value.size : 0;

                for (; node.Parent != null; node = node.Parent) {
                    if (node.Parent.Right == node) {
                        if (node.Parent.Left != null) offset += node.Parent.Left.Value.size;
                        offset += node.Parent.Value.line.GetSize();
                    }
                }

                return offset;
        }

        public LineInfo ItemAt(int offset) {
                return this.NodeAtOffset(offset).Value.line;
        }

        public int TotalLength() {
                return tree.Root == null ? 0 : tree.Root.Value.size;
        }

        public void SetItemSize(LineInfo line, int size) {
                if (line == null) throw new ArgumentNullException(nameof(line));

                TreeNode<PieceNode> node = line.Position.inner.node;

                line.SetLength(size);

                PieceComparer comparer = default(PieceComparer);
                comparer.Update(node);
        }

        public void RemoveItem(LineInfo line) {
                    tree.Remove(line.Position.inner);
        }

        public LineInfo InsertAfter(LineInfo previous, int size) {
                LineInfo line = new LineInfo();
                line.SetLength(size);
                line.SetState(previous.GetState());

                line.Position = this.InsertNode(previous.Position.inner.node, line);

                return line;
        }

        private PieceEnumerator InsertNode(TreeNode<PieceNode> after, LineInfo line) {
                TreeNode<PieceNode> node = new TreeNode<PieceNode>(new PieceNode(line));

                if (after.Right == null) {
                    tree.AddRight(after, node);

                } else {
                    tree.AddLeft(after.Right.GetLeftMost(), node);
                }


                return new PieceEnumerator(new NodeEnumerator<PieceNode>(node));
        }

        public int Count { get { return tree.Count; } }
        public LineInfo this[int index] {
                get {
                    LineInfo line = this.NodeAt(index).Value.line;
                    return line;
                }

            set { throw new NotSupportedException(); }
        }

        bool ICollection<LineInfo>.IsReadOnly { get { bool readOnly = true; return readOnly; } }

        public int IndexOf(LineInfo line) {
                int index = line.GetIndex();

                if (index < 0 || index >= Count) return -1;
                return object.ReferenceEquals(line, this[index]) ? index : -1;
        }

        void IList<LineInfo>.RemoveAt(int index) {
                throw new NotSupportedException();
        }

        [Conditional("DATACONSISTENCYTEST")] private void CheckConsistency() {
                if (tree.Root == null) Debug.Assert(Count == 0);
                else {
                        Debug.Assert(tree.Root.Value.count == Count);

                        CheckNode(tree.Root);
                }
        }

        private void CheckNode(TreeNode<PieceNode> node) {
                int count = 1;
                int size = node.Value.line.GetSize();

                if (node.Left != null) {
                        CheckNode(node.Left);

                        count += node.Left.Value.count;
                        size += node.Left.Value.size;
                }

                if (node.Right != null) {
                        CheckNode(node.Right);

                        count += node.Right.Value.count;
                        size += node.Right.Value.size;
                }

                Debug.Assert(node.Value.count == count);
                Debug.Assert(node.Value.size == size);
        }

        public string GetDebugText() {

                return tree.Dump();
        }

        public void Clear() {
                tree.Clear();

                LineInfo line = new LineInfo();
                line.SetLength(0);
                line.SetState(0);
                tree.Add(new PieceNode(line));

                line.Position = GetEnumeratorAt(0);
        }

        public bool Contains(LineInfo line) {

                return IndexOf(line) >= 0;
        }

        public void CopyTo(LineInfo[] array, int index) {
                if (array == null) throw new ArgumentNullException(nameof(array));

                using (PieceEnumerator it = GetPieceEnumerator()) {
                    while (it.MoveNext()) {
                        LineInfo line = it.Current;

                        array[index++] = line;
                    }
                }
        }

                IEnumerator<LineInfo> IEnumerable<LineInfo>.GetEnumerator() {
                    IEnumerator<LineInfo> enumerator = GetPieceEnumerator();

                    return enumerator;
                }

                IEnumerator IEnumerable.GetEnumerator() {
                    IEnumerator enumerator = GetPieceEnumerator();

                    return enumerator;
                }

        public PieceEnumerator GetPieceEnumerator() {
                PieceEnumerator enumerator = new PieceEnumerator(tree.GetNodeEnumerator());

                return enumerator;
        }

        public PieceEnumerator GetEnumeratorAt(int index) {
                PieceEnumerator enumerator = new PieceEnumerator(new NodeEnumerator<PieceNode>(this.NodeAt(index)));

                return enumerator;
        }

        public PieceEnumerator GetEnumeratorFromOffset(int offset) {

                return new PieceEnumerator(new NodeEnumerator<PieceNode>(this.NodeAtOffset(offset)));
        }

        void IList<LineInfo>.Insert(int index, LineInfo line) {
                throw new NotSupportedException();
        }

        void ICollection<LineInfo>.Add(LineInfo line) {
                throw new NotSupportedException();
        }

        bool ICollection<LineInfo>.Remove(LineInfo line) {
                throw new NotSupportedException();
        }

        internal partial struct PieceNode {
            public PieceNode(LineInfo line) {
                this.line = line;
                count = 1;
                size = line.GetSize();
            }

            // Used for debugging only.
            public override string ToString() {
                object[] parts = new object[13];
                parts[0] = "(";
                parts[1] = count;
                parts[2] = "/";
                parts[3] = size;
                parts[4] = " ";
                parts[5] = line.GetIndex();
                parts[6] = ":";
                parts[7] = line.GetOffset();
                parts[8] = ",";
                parts[9] = line.GetSize();
                parts[10] = ":";
                parts[11] = line.GetState();
                parts[12] = ")";


                return string.Concat(parts);
            }
        }

        private partial struct PieceComparer {
        }

        public partial struct PieceEnumerator : IEnumerator<LineInfo>, IEnumerator, IDisposable
        {
            static PieceEnumerator() {
                empty = default(PieceEnumerator);
            }

            internal PieceEnumerator(NodeEnumerator<PieceNode> inner) { this.inner = inner; }

            public LineInfo Current { get { return inner.Current.line; } }

                object IEnumerator.Current {
                    get { return inner.Current.line; }
                }

            public void Dispose() { }
            public bool MoveNext() {

                return inner.MoveNext();
            }

            void IEnumerator.Reset() { throw new NotSupportedException(); }
        }
    }

sealed partial class WordSelector {
public static string ExtractWord(IDocument document, int offset) {
                        if (offset >= 0 && offset < document.GetLength() && IsWordChar(document.GetChar(offset))) {
                            int first = offset;
                            int last = offset;

                            while (first > 0 && IsWordChar(document.GetChar(first - 1))) --first;
                            while (last < document.GetLength() - 1 && IsWordChar(document.GetChar(last + 1))) ++last;

                            Debug.Assert(last >= first);

                            return document.GetText(first, last - first + 1);
                        }

                        return string.Empty;
        }
}

partial class ColorStyle {
        bool foregroundIsCss = false;
        string foregroundCss = null;

        bool backgroundIsCss = false;
        string backgroundCss = null;

        Color background = Color.WhiteSmoke;

        bool isBold;
        bool isItalic;
        bool hasForeground;
        bool hasBackground;

        public ColorStyle(XmlElement element) {
                Debug.Assert(element != null, @"e is null");

                if (element.Attributes[@"n"] != null) isBold = bool.Parse(element.Attributes[@"n"].InnerText);
                if (element.Attributes[@"o"] != null) isItalic = bool.Parse(element.Attributes[@"o"].InnerText);

                if (element.Attributes[@"p"] != null) {
                    var value = element.Attributes[@"p"].InnerText;
                    if (value[0] == '#') foreground = ParseColor(value);

                    else if (value.StartsWith(@"CSS_COLOR")) {
                        foregroundIsCss = true;
                        foregroundCss = value.Substring(@"CSS_COLOR".Length);

                    } else foreground = (Color)GetForeground().GetType().InvokeMember(value, BindingFlags.GetProperty, null, GetForeground(), new object[0]);

                    hasForeground = true;

                } else foreground = Color.Transparent;
                if (element.Attributes[@"q"] != null) {
                    var value = element.Attributes[@"q"].InnerText;
                    if (value[0] == '#') background = ParseColor(value);

                    else if (value.StartsWith(@"CSS_COLOR")) {
                        backgroundIsCss = true;
                        backgroundCss = value.Substring(@"CSS_COLOR".Length);

                    } else

                    background = (Color)GetForeground().GetType().InvokeMember(value, BindingFlags.GetProperty, null, GetForeground(), new object[0]);

                    hasBackground = true;
                }
        }

        public ColorStyle(XmlElement element, ColorStyle parent) {
                Debug.Assert(element != null, @"e is null");

                if (element.Attributes[@"n"] != null) isBold = bool.Parse(element.Attributes[@"n"].InnerText);
                else isBold = parent.IsBold();
                if (element.Attributes[@"o"] != null) isItalic = bool.Parse(element.Attributes[@"o"].InnerText);
                else isItalic = parent.IsItalic();

                if (element.Attributes[@"p"] != null) {
                    var value = element.Attributes[@"p"].InnerText;

                    if (value[0] == '#') foreground = ParseColor(value);

                    else if (value.StartsWith(@"CSS_COLOR")) {
                        foregroundIsCss = true;
                        foregroundCss = value.Substring(@"CSS_COLOR".Length);

                    } else foreground = (Color)GetForeground().GetType().InvokeMember(value, BindingFlags.GetProperty, null, GetForeground(), new object[0]);

                    hasForeground = true;

                } else foreground = parent.foreground;
                if (element.Attributes[@"q"] != null) {
                    var value = element.Attributes[@"q"].InnerText;

                    if (value[0] == '#') background = ParseColor(value);

                    else if (value.StartsWith(@"CSS_COLOR")) {
                        backgroundIsCss = true;
                        backgroundCss = value.Substring(@"CSS_COLOR".Length);

                    } else background = (Color)GetForeground().GetType().InvokeMember(value, BindingFlags.GetProperty, null, GetForeground(), new object[0]);

                    hasBackground = true;

                }
                else background = parent.GetBackground();
        }
}

    sealed partial class BoundedRange : ISelection {
        public BoundedRange(IDocument document, TextPosition start, TextPosition end) {
            TextDocument.ValidatePosition(document, start);
            TextDocument.ValidatePosition(document, end);

            Debug.Assert(start <= end);

            this.document = document;
            this.start = start;
            this.end = end;
        }

        public void SetStart(TextPosition position) {
            TextDocument.ValidatePosition(document, position);
            start = position;
        }

        public void SetEnd(TextPosition position) {
            TextDocument.ValidatePosition(document, position);
            end = position;
        }
    }

sealed partial class ChangeTracker : IDisposable {
internal void SetPendingValue(TextPosition position) {
        TextDocument.ValidatePosition(document, position);
        pendingValue = position;
}
}

internal partial class StyledRun {
        public StyledRun(IDocument textSource, LineInfo container, int start, int length, ColorStyle style, bool endsLine) {
                Debug.Assert(textSource != null);
                Debug.Assert(container != null);
                Debug.Assert(style != null);

                this.textSource = textSource;
                this.container = container;
                this.start = start;
                this.length = length;
                this.style = style;
                this.endsLine = endsLine;
        }

        public void SetStyle(ColorStyle style) {
                Debug.Assert(style != null);
                this.style = style;
        }
}

sealed partial class TextEditor
{
        public void ReplaceText(int offset, int length, string text) {
                Debug.WriteLine("OVERLAY INSERT @" + offset + "," + length + " \u0022" + text.Length);

                int firstLine = LineOf(offset);
                int lineCountBefore = LineCount();

                PendingEdit edit = default(PendingEdit);

                RemoveRange(ref edit, offset, length);

                int lineCountAfterRemove = LineCount();

                if (!string.IsNullOrEmpty(text))
                    InsertText(offset, text);

                Reparse(firstLine, 1 + Math.Max(0, LineCount() - lineCountAfterRemove));

                if (edit.removedLines != null) {
                        using (var it = edit.removedLines.GetEnumerator())
                                while (it.MoveNext()) {
                                    LineInfo line = it.Current;

                                    Raise(new InsertAction(document, line));
                                }
                }

                edit.Complete();

                if (LineCount() != lineCountBefore) {
                        Raise(new ExceptionEventArgs(document, firstLine, LineCount() - lineCountBefore));
                }
        }

        private void RemoveRange(ref PendingEdit edit, int offset, int count) {
                Debug.Assert(count >= 0);

                if (count == 0) return;

                PieceList.PieceEnumerator it = lines.GetEnumeratorFromOffset(offset);

                LineInfo first = it.Current;
                int lineStart = first.GetOffset();

                if (offset + count < lineStart + first.GetSize()) {
                        first.RemoveRange(ref edit, offset - lineStart, count);
                        ResizeLine(first, first.GetSize() - count);

                        return;
                }

                int head = lineStart + first.GetSize() - offset;
                Debug.Assert(head > 0);

                first.RemoveRange(ref edit, offset - lineStart, head);

                LineInfo last = lines.ItemAt(offset + count);

                if (last == first) {
                        ResizeLine(first, first.GetSize() - count);
                        return;
                }

                int lastStart = last.GetOffset();
                int tail = lastStart + last.GetSize() - (offset + count);

                last.RemoveRange(ref edit, 0, last.GetSize() - tail);

                first.Append(last, offset - lineStart);

                ResizeLine(first, first.GetSize() - head + tail);

                first.SetState(last.GetState());

                it.MoveNext();

                LineInfo removed;
                do {
                    removed = it.Current;
                    it.MoveNext();

                    lines.RemoveItem(removed);
                    removed.Release(ref edit);

                } while (removed != last);
        }
}
