using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Xml;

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
