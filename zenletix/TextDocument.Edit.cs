using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Xml;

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
