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
