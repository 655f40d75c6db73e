using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Xml;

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
