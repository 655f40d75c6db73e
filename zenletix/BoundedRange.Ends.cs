using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Xml;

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
