using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

/// <summary>
/// The other half of the row painter (RowPainter.Paint.cs holds PaintRow and ColumnAt): it paints the rows
/// of the text area, run by run in the highlighting styles, with the selection, folded regions as
/// boxed cells, the line-end and end-of-text markers and the indent guides.
/// </summary>
sealed partial class RowPainter
{
    private const TextFormatFlags DrawFlags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;

    private int rowExtent;
    private int symbolWidth;
    private readonly Pen guidePen = new Pen(SystemColors.ControlLight);

    public RowPainter(EditContext editor) : base(editor)
    {
        guidePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dot;
    }

    private IDocument GetDocument()
    {
        return Editor.GetDocument();
    }

    private IEditorOptions GetOptions()
    {
        return Editor.GetOptions();
    }

    private int GetCharWidth()
    {
        return Editor.GetLayout().GetCharWidth();
    }

    private Brush GetLineBackground(int line)
    {
        return SystemBrushes.Window;
    }

    /// <summary>
    /// A named style of the highlighting definition (also the fold margin's colours); without one,
    /// the plain style: black text on the default background.
    /// </summary>
    public ColorStyle GetStyle(string name)
    {
        ISearchProvider highlighter = GetDocument().GetHighlighter();
        ColorStyle style = highlighter != null ? highlighter.GetSheet(name) : null;
        if (style != null) return style;
        XmlElement element = new XmlDocument().CreateElement(name);
        element.SetAttribute("p", "#000000");
        return new ColorStyle(element);
    }

    private static int MeasureText(Graphics g, string text, Font font)
    {
        return TextRenderer.MeasureText(g, text, font, Size.Empty, DrawFlags).Width;
    }

    /// <summary>True when limit lies nearer to x than to next.</summary>
    private static bool PicksLeft(int limit, int x, int next)
    {
        return limit - x < next - limit;
    }

    /// <summary>Paints the rows the rectangle touches, from the top row the scroll offset shows.</summary>
    public override void OnPaint(Graphics g, Rectangle rect)
    {
        TextLayout layout = Editor.GetLayout();
        Rectangle text = layout.GetTextBounds();
        int lineHeight = layout.GetLineHeight();
        symbolWidth = MeasureText(g, " ", GetOptions().GetStyleKey().DefaultFont());
        int left = text.X - Editor.GetScrollOffset().X;
        int y = text.Y - layout.GetTopLineOffset();
        int line = layout.GetFirstLine();
        g.FillRectangle(Editor.Enabled ? GetLineBackground(line) : SystemBrushes.InactiveBorder, rect);
        while (y < rect.Bottom)
        {
            Rectangle row = new Rectangle(left, y, text.Right - left, lineHeight);
            if (row.IntersectsWith(rect)) PaintRow(g, line, row);
            y += lineHeight;
            if (line >= GetDocument().GetLineCount()) break;
            // The next line with a row of its own: not hidden, nor the end of a folded region.
            do line++; while (line < GetDocument().GetLineCount() && (!GetDocument().GetGrid().AllSpansFlagged(line) || GetDocument().GetGrid().GetFoldedSpanEndingAt(line) != null));
        }
    }

    /// <summary>Draws columns from..to of a line at x in the styles of its runs; returns the x after them.</summary>
    private int DrawText(Graphics g, int line, int from, int to, Rectangle bounds, int x)
    {
        if (from >= to) return x;
        LineInfo info = GetDocument().GetLine(line);
        StyleKey key = GetOptions().GetStyleKey();
        LayoutMetrics selected = Editor.GetSelection().GetLineRange(line);
        List<StyledRun> runs = info.GetRuns();
        if (runs == null || runs.Count == 0)
            return DrawPiece(g, info, from, to, key.DefaultFont(), SystemColors.WindowText, selected, bounds, x);

        int column = 0;
        foreach (StyledRun run in runs)
        {
            int start = Math.Max(column, from);
            int end = Math.Min(column + run.GetLength(), to);
            if (start < end)
                x = DrawPiece(g, info, start, end, run.GetFont(key) ?? key.DefaultFont(), run.GetStyle().GetForeground(), selected, bounds, x);
            column += run.GetLength();
            if (column >= to) break;
        }
        return x;
    }

    /// <summary>Draws columns from..to of a line in one font and colour, the selected part highlighted.</summary>
    private int DrawPiece(Graphics g, LineInfo info, int from, int to, Font font, Color color, LayoutMetrics selected, Rectangle bounds, int x)
    {
        int tabWidth = GetDocument().GetSettings().GetTabSize() * GetCharWidth();
        for (int column = from; column < to; column++)
        {
            char c = GetDocument().GetChar(info.GetOffset() + column);
            bool isSelected = column >= selected.FirstColumn() && column < selected.LastColumn();
            int next;
            if (c == '\t') next = bounds.X + ((x - bounds.X) / tabWidth + 1) * tabWidth;
            else if (c == ' ') next = x + symbolWidth;
            else next = x + MeasureText(g, c.ToString(), font);

            if (isSelected) g.FillRectangle(SystemBrushes.Highlight, x, bounds.Y, next - x, bounds.Height);
            if (c != '\t' && c != ' ')
                TextRenderer.DrawText(g, c.ToString(), font, new Point(x, bounds.Y), isSelected ? SystemColors.HighlightText : color, DrawFlags);
            x = next;
        }
        rowExtent = Math.Max(rowExtent, x - bounds.X);
        return x;
    }

    /// <summary>Draws the text of a folded region in a box; returns the x after it.</summary>
    private int DrawCell(Graphics g, int line, int x, Rectangle bounds, string text, bool selected)
    {
        Font font = GetOptions().GetStyleKey().DefaultFont();
        int width = MeasureText(g, text, font) + 2;
        Rectangle box = new Rectangle(x, bounds.Y, width, bounds.Height - 1);
        g.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Window, box);
        g.DrawRectangle(SystemPens.GrayText, box);
        TextRenderer.DrawText(g, text, font, new Point(x + 1, bounds.Y), selected ? SystemColors.HighlightText : SystemColors.GrayText, DrawFlags);
        rowExtent = Math.Max(rowExtent, x + width - bounds.X);
        return x + width;
    }

    /// <summary>Draws the line-end mark (a pilcrow) at x; returns its width.</summary>
    private int DrawMarker(Graphics g, Color color, Brush background, int x, int y)
    {
        Font font = GetOptions().GetStyleKey().DefaultFont();
        int width = MeasureText(g, "\u00b6", font);
        g.FillRectangle(background, x, y, width, Editor.GetLayout().GetLineHeight());
        TextRenderer.DrawText(g, "\u00b6", font, new Point(x, y), color, DrawFlags);
        return width;
    }

    /// <summary>Marks the row after the last line of the text.</summary>
    private void DrawEndMarker(Graphics g, int x, int y)
    {
        TextRenderer.DrawText(g, "~", GetOptions().GetStyleKey().DefaultFont(), new Point(x, y), SystemColors.GrayText, DrawFlags);
    }

    /// <summary>Draws a dotted guide at every tab stop of the row.</summary>
    private void DrawGuides(Graphics g, Rectangle bounds)
    {
        int tabWidth = GetDocument().GetSettings().GetTabSize() * GetCharWidth();
        for (int x = bounds.X + tabWidth; x < bounds.Right; x += tabWidth)
            g.DrawLine(guidePen, x, bounds.Top, x, bounds.Bottom);
    }

    public void Dispose()
    {
        guidePen.Dispose();
    }
}
