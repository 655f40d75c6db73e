/*
 * Holds one display line as a list of styled runs and draws or measures it with GDI+. The
 * constructor turns the line's runs into text runs plus shared space and tab runs, or one plain
 * black run when the line has none. ApplyStyle splits runs so a character range can turn bold on
 * or off. DrawRuns and MeasureWidth advance through the runs by the same rules, so a measured
 * width matches the drawn one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;

internal sealed class TextBlock {

    /// <summary>
    /// Width unit for spaces and tabs, measured once from a fixed string in the bold font and
    /// cached by GetLineSize.
    /// </summary>
    SizeF lineSize;
    Font font;
    Font boldFont;
    private List<TextRun> runs = new List<TextRun>();
    public TextBlock(IDocument document, LineInfo speedMatches, Font font, Font boldFont) {
        this.font = font;
        this.boldFont = boldFont;
        if (speedMatches.GetRuns() != null) {
            foreach (StyledRun match in speedMatches.GetRuns()) {
                if (match.GetKind() == SegmentKind.Space) {
                    runs.Add(TextRun.Spacer);
                } else if (match.GetKind() == SegmentKind.Tab) {
                    runs.Add(TextRun.TabStop);
                } else {
                    runs.Add(new TextRun(SegmentKind.Text, match.GetText(), match.IsBold(), match.GetColor()));
                }
            }
        } else {
            // Without runs, the whole text comes from document.Register and is drawn regular and
            // black.
            runs.Add(new TextRun(SegmentKind.Text, document.Register(speedMatches), false, Color.Black));
        }
    }
    /// <summary>
    /// A copy of the generic typographic format, shared by all blocks and used for every measure
    /// and draw.
    /// </summary>
    private static StringFormat format = (StringFormat)StringFormat.GenericTypographic.Clone();
    public int GetTotalLength() {
        int length = 0;
        foreach (TextRun match in runs) {
            length += match.text.Length;
        }
        return length;
    }
    /// <summary>
    /// Walks the runs with a running offset, setting bold on runs inside [beginOffset, endOffset)
    /// and splitting runs that straddle a boundary. For "hello" and "world" with range 3 to 7,
    /// "hel" is split off, "lo" is styled, then "world" splits into styled "wo" and "rld" in its
    /// old style.
    /// </summary>
    public void ApplyStyle(int beginOffset, int endOffset, bool bold) {
        if (beginOffset < 0) {
            throw new ArgumentException(StringDecoder.Lookup(1450696704));
        }
        if (beginOffset > endOffset) {
            throw new ArgumentException(StringDecoder.Lookup(1450696734));
        }
        if (beginOffset == endOffset) {
            return;
        }
        int offset = 0;
        for (int i = 0; i < runs.Count; i++) {
            TextRun node = runs[i];
            if (offset >= endOffset) {
                break;
            }
            int nodeEndOffset = offset + node.text.Length;
            if (beginOffset <= offset && endOffset >= nodeEndOffset) {
                node.bold = bold;
            } else if (beginOffset <= offset) {
                int lengthToKeepBold = endOffset - offset;
                TextRun newNode = new TextRun(node.kind, node.text.Substring(lengthToKeepBold), node.bold, node.color);
                runs.Insert(i + 1, newNode);
                node.bold = bold;
                node.text = node.text.Substring(0, lengthToKeepBold);
            } else if (beginOffset < nodeEndOffset) {
                int lengthToKeepRegular = beginOffset - offset;
                TextRun newNode = new TextRun(node.kind, node.text.Substring(lengthToKeepRegular), node.bold, node.color);
                runs.Insert(i + 1, newNode);
                node.text = node.text.Substring(0, lengthToKeepRegular);
                // Setting the end to beginOffset makes the next pass start at the inserted tail,
                // which is then styled or split again at endOffset.
                nodeEndOffset = beginOffset;
            }
            offset = nodeEndOffset;
        }
    }
    public static float DrawText(Graphics g, string text, PointF location, Font font, Color color) {
        if (text != null && text.Length > 0) {
            // A 32768-pixel layout width keeps the text unwrapped; null or empty text draws
            // nothing and returns 0.
            SizeF textSize = g.MeasureString(text, font, 32768, format);
            g.DrawString(text, font, PenBrushCache.GetBrush(color), location, format);
            return textSize.Width;
        } else return 0;
    }
    public SizeF GetLineSize(Graphics g) {
        if (lineSize.IsEmpty) {
            lineSize = g.MeasureString(StringDecoder.Lookup(1450696899), boldFont, new PointF(0, 0), format);
        }
        return lineSize;
    }
    /// <summary>
    /// currentX is relative to xVal and advances past each run; a non-empty sameColor overrides
    /// every run's color.
    /// </summary>
    public void DrawRuns(Graphics g, ref float currentX, float xVal, float yVal, Color sameColor) {
        SizeF blackSize = this.GetLineSize(g);
        foreach (TextRun match in runs) {
            switch (match.kind) {
                case SegmentKind.Space:
                    currentX += blackSize.Width;
                    break;
                case SegmentKind.Tab: {
                    float tabWidth = blackSize.Width * 4;
                    currentX += tabWidth;
                    // A tab adds four space widths and snaps down to a multiple of that. With a
                    // width of 5, x 13 becomes 33 then 20, while x 18 becomes 38 then 40.
                    currentX = (int)((currentX + 2) / tabWidth) * tabWidth;
                }
                    break;
                case SegmentKind.Text:
                    currentX += DrawText(g, match.text, new PointF(currentX + xVal, yVal), (match.bold ? boldFont : font), (sameColor == Color.Empty ? match.color : sameColor));
                    break;
            }
        }
    }
    public void DrawRuns(Graphics g, ref float currentX, float xVal, float yVal) {
        this.DrawRuns(g, ref currentX, xVal, yVal, Color.Empty);
    }
    /// <summary>
    /// Applies DrawRuns' advance rules without drawing and returns the final x.
    /// </summary>
    public float MeasureWidth(Graphics g, float currentX) {
        SizeF blackSize = this.GetLineSize(g);
        foreach (TextRun match in runs) {
            switch (match.kind) {
                case SegmentKind.Space:
                    currentX += blackSize.Width;
                    break;
                case SegmentKind.Tab: {
                    float tabWidth = blackSize.Width * 4;
                    currentX += tabWidth;
                    currentX = (int)((currentX + 2) / tabWidth) * tabWidth;
                }
                    break;
                case SegmentKind.Text:
                    if (match.text != null && match.text.Length > 0) {
                        currentX += g.MeasureString(match.text, match.bold ? boldFont : font, 32768, format).Width;
                    }
                    break;
            }
        }
        return currentX;
    }
    private sealed class TextRun {
        public TextRun(SegmentKind kind, string text, bool bold, Color color) {
            this.kind = kind;
            this.text = text;
            this.bold = bold;
            this.color = color;
        }
        internal SegmentKind kind;
        internal string text;
        internal bool bold;
        internal Color color;
        /// <summary>
        /// A single instance each, shared by every space and tab of every block.
        /// </summary>
        internal static readonly TextRun Spacer = new TextRun(SegmentKind.Space, StringDecoder.Lookup(1450673120), false, Color.Black);
        internal static readonly TextRun TabStop = new TextRun(SegmentKind.Tab, StringDecoder.Lookup(1450697282), false, Color.Black);
    }
}
