using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The hit tests of the row painter: the text bounds, the document position under a point and the
/// folded region whose box lies under a point. Points are relative to the text bounds.
/// </summary>
sealed partial class RowPainter
{
    public override Rectangle GetBounds()
    {
        return Editor.GetLayout().GetTextBounds();
    }

    /// <summary>The document line painted in the row at y (past the last line: the line count).</summary>
    private int LineAt(int y)
    {
        TextLayout layout = Editor.GetLayout();
        int row = Math.Max(0, (y + Editor.GetScrollOffset().Y) / layout.GetLineHeight());
        return GetDocument().FromVisibleLine(row);
    }

    /// <summary>The caret position nearest to a point: the row's line and the column whose left edge is closest.</summary>
    public TextPosition PositionAt(int x, int y)
    {
        int line = Math.Min(LineAt(y), GetDocument().GetLineCount() - 1);
        LineInfo info = GetDocument().GetLine(line);
        TextLayout layout = Editor.GetLayout();
        x += Editor.GetScrollOffset().X;
        int column = 0;
        int left = 0;
        while (column < info.GetLength())
        {
            int right = layout.GetTextX(info, column + 1);
            if (x < right)
            {
                if (!PicksLeft(x, left, right)) column++;
                break;
            }
            left = right;
            column++;
        }
        return new TextPosition(column, line);
    }

    /// <summary>The folded region whose box is painted under a point, or null.</summary>
    public GridCell CellAt(int x, int y)
    {
        int line = LineAt(y);
        if (line >= GetDocument().GetLineCount()) return null;
        x += Editor.GetScrollOffset().X;
        Font font = GetOptions().GetStyleKey().DefaultFont();
        List<GridCell> cells = GetDocument().GetGrid().GetSpansAt(line);
        foreach (GridCell cell in cells)
        {
            if (!cell.IsFlagged() || cell.StartLine() != line) continue;
            int left = Editor.GetLayout().GetTextX(line, cell.StartColumn());
            int width = TextRenderer.MeasureText(cell.GetText(), font, Size.Empty, DrawFlags).Width + 2;
            if (x >= left && x < left + width) return cell;
        }
        return null;
    }
}
