/*
 * Draws a gutter strip beside the editor with one cell per visible row, and handles clicks on its
 * expand/collapse boxes. OnPaint fills each row that meets the clip area and hands rows that exist
 * in the document to DrawRow. DrawRow reads three span lists from the document grid for that line
 * and draws a plus/minus box and connecting lines from them. Mouse handlers map a pixel Y to a
 * document line through the scroll offset and FromVisibleLine. hoverRow is shared state:
 * mouse-down sets it, painting reads it to choose highlight colours, and mouse-up toggles the
 * flags of the spans.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObmeNex.Views.Core;

internal sealed class TreeListControl : ControlBase
{
    /// <summary>
    /// Document line whose spans are drawn in the hover colour, or -1 for none.
    /// </summary>
    private int hoverRow = -1;

    public TreeListControl(EditContext context)
      : base(context)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override Size GetSize()
    {
      return new Size(Editor.GetLayout().GetLineHeight(), -1);
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override bool IsVisible()
    {
      return Editor.GetOptions().DrawCells();
    }

    public override void OnPaint(Graphics graphics, Rectangle clip)
    {
      if (clip.Width <= 0 || clip.Height <= 0)
        return;
      ColorStyle rowStyle = Editor.GetPainter().GetStyle(StringDecoder.Lookup(1450701105));
      // The +1 and the added top offset cover a partly scrolled first row, e.g. height 100, offset
      // 5, line height 16 gives 105/16 + 1 = 7 rows.
      for (int row = 0; row < checked ((this.GetBounds().Height + Editor.GetLayout().GetTopLineOffset()) / Editor.GetLayout().GetLineHeight() + 1); row = checked (row + 1))
      {
        Rectangle area = this.GetBounds();
        // Rows begin at the control top minus the top offset, so row 0 can start above the visible
        // area.
        Rectangle rowArea = new Rectangle(area.X, checked (area.Top + row * Editor.GetLayout().GetLineHeight() - Editor.GetLayout().GetTopLineOffset()), area.Width, Editor.GetLayout().GetLineHeight());
        if (!clip.IntersectsWith(rowArea))
          continue;
        if (Editor.GetDocument().GetSettings().ShowLineNumbers())
        {
          if (!Editor.Enabled)
            graphics.FillRectangle(PenBrushCache.GetBrush(SystemColors.InactiveBorder), checked (new Rectangle(rowArea.X + 1, rowArea.Y, rowArea.Width - 1, rowArea.Height)));
          else
            graphics.FillRectangle(PenBrushCache.GetBrush(rowStyle.GetBackground()), checked (new Rectangle(rowArea.X + 1, rowArea.Y, rowArea.Width - 1, rowArea.Height)));
          graphics.DrawLine(PenBrushCache.GetHatchPen(rowStyle.GetForeground(), rowStyle.GetBackground()), this.Bounds.X, rowArea.Y, this.Bounds.X, rowArea.Bottom);
        }
        else
        {
          if (!Editor.Enabled)
            graphics.FillRectangle(PenBrushCache.GetBrush(SystemColors.InactiveBorder), rowArea);
          else
            graphics.FillRectangle(PenBrushCache.GetBrush(rowStyle.GetBackground()), rowArea);
        }
        // Row positions are visible lines; FromVisibleLine turns them into document lines, and
        // rows past the last line keep only their background.
        int index = this.Editor.GetDocument().FromVisibleLine(checked (this.Editor.GetLayout().GetTopLine() + row));
        if (index < this.Editor.GetDocument().GetLineCount())
          this.DrawRow(graphics, index, rowArea);
      }
    }

    private bool ContainsHoverRow(List<GridCell> cells)
    {
      // A null list returns false; a list matches when any cell starts on hoverRow.
      if (cells != null)
      {
        for (int index = 0; index < cells.Count; index = checked (index + 1))
        {
          if (this.hoverRow == cells[index].StartLine())
            return true;
        }
      }
      return false;
    }

    private void DrawRow(Graphics graphics, int index, Rectangle bounds)
    {
      ColorStyle lineStyle = Editor.GetPainter().GetStyle(StringDecoder.Lookup(1450701077));
      ColorStyle hoverStyle = Editor.GetPainter().GetStyle(StringDecoder.Lookup(1450701301));
      List<GridCell> bottom = Editor.GetDocument().GetGrid().GetSpansAt(index);
      List<GridCell> top = Editor.GetDocument().GetGrid().GetSpansFromLine(index);
      List<GridCell> topRight = Editor.GetDocument().GetGrid().GetSpansEndingAtOffset(index);
      bool hasBottom = bottom.Count > 0;
      bool hasTop = top.Count > 0;
      bool hasTopRight = topRight.Count > 0;
      bool bottomHovered = this.ContainsHoverRow(bottom);
      bool topHovered = this.ContainsHoverRow(top);
      bool topRightHovered = this.ContainsHoverRow(topRight);
      // The box side is 57% of the line height, made even so it centres on a whole pixel: height
      // 16 gives 9.12, rounded to 9, then 8; boxTop is then Y + 4.
      int boxSize = checked ((int) Math.Round((double) (Editor.GetLayout().GetLineHeight() * 0.57f)));
      boxSize = checked (boxSize - boxSize % 2);
      int boxTop = checked (bounds.Y + (bounds.Height - boxSize) / 2);
      int centerX = checked (bounds.X + (bounds.Width - boxSize) / 2 + boxSize / 2);
      if (hasBottom)
      {
        bool expanded = true;
        bool hasOpenChild = false;
        // expanded turns false if any cell here is flagged; hasOpenChild ends up holding the test
        // for the last unflagged cell in the loop.
        foreach (GridCell cell in bottom)
        {
          if (cell.IsFlagged())
            expanded = false;
          else
            hasOpenChild = cell.EndLine() > cell.StartLine();
        }
        bool hasOpenSide = false;
        // Set when any span in topRight covers more than one line and is not flagged.
        foreach (GridCell cell in topRight)
        {
          if (cell.EndLine() > cell.StartLine() && !cell.IsFlagged())
            hasOpenSide = true;
        }
        this.DrawExpander(graphics, new RectangleF((float) checked (bounds.X + (bounds.Width - boxSize) / 2), (float) boxTop, (float) boxSize, (float) boxSize), expanded, bottomHovered);
        // The line above stops at boxTop - 1 and the line below starts at boxTop + boxSize + 1,
        // leaving a one-pixel gap around the box.
        if (hasTop || hasOpenSide)
          graphics.DrawLine(PenBrushCache.GetPen(topHovered ? hoverStyle.GetForeground() : lineStyle.GetForeground()), (float) centerX, (float) bounds.Top, (float) centerX, (float) (checked (boxTop - 1)));
        if (hasTop || hasOpenChild)
          graphics.DrawLine(PenBrushCache.GetPen(topRightHovered || bottomHovered && expanded || topHovered ? hoverStyle.GetForeground() : lineStyle.GetForeground()), (float) centerX, (float) (checked (boxTop + boxSize + 1)), (float) centerX, (float) bounds.Bottom);
      }
      else
      {
        if (hasTopRight)
        {
          // Without a box, a topRight span draws a tick from the centre to the right half-way down
          // the row, joined to the line coming from above.
          int middleY = checked (bounds.Top + bounds.Height / 2);
          graphics.DrawLine(PenBrushCache.GetPen(topRightHovered ? hoverStyle.GetForeground() : lineStyle.GetForeground()), (float) centerX, (float) middleY, (float) (checked (centerX + boxSize / 2)), (float) middleY);
          graphics.DrawLine(PenBrushCache.GetPen(topHovered || topRightHovered ? hoverStyle.GetForeground() : lineStyle.GetForeground()), (float) centerX, (float) bounds.Top, (float) centerX, (float) middleY);
          if (hasTop)
            graphics.DrawLine(PenBrushCache.GetPen(topHovered ? hoverStyle.GetForeground() : lineStyle.GetForeground()), (float) centerX, (float) (checked (middleY + 1)), (float) centerX, (float) bounds.Bottom);
        }
        else
        {
          // A row with none of the three span kinds draws nothing beyond its background.
          if (!hasTop)
            return;
          graphics.DrawLine(PenBrushCache.GetPen(topHovered ? hoverStyle.GetForeground() : lineStyle.GetForeground()), (float) centerX, (float) bounds.Top, (float) centerX, (float) bounds.Bottom);
        }
      }
    }

    public override void OnMouseDown(Point location, MouseButtons buttons)
    {
      bool expandable = this.Editor.GetDocument().GetSettings().DrawCells();
      Point scroll = this.Editor.GetScrollOffset();
      int index = this.Editor.GetDocument().FromVisibleLine(checked (location.Y + scroll.Y) / this.Editor.GetLayout().GetLineHeight());
      // Negative lines and the last document line are ignored, as is any click when the document
      // setting is off.
      if (!expandable || index < 0 || checked (index + 1) >= this.Editor.GetDocument().GetLineCount())
        return;
      List<GridCell> next = this.Editor.GetDocument().GetGrid().GetSpansAt(index);
      int previous = this.hoverRow;
      if (next.Count > 0)
        this.hoverRow = index;
      else
        this.hoverRow = -1;
      // Redraw happens only when the hovered line changes.
      if (this.hoverRow == previous)
        return;
      this.Editor.Redraw(this);
    }

    public override void OnMouseUp(Point location, MouseButtons buttons)
    {
      bool expandable = this.Editor.GetDocument().GetSettings().DrawCells();
      Point scroll = this.Editor.GetScrollOffset();
      int index = this.Editor.GetDocument().FromVisibleLine(checked (location.Y + scroll.Y) / this.Editor.GetLayout().GetLineHeight());
      // Focus is taken before the checks, so a click that is ignored still focuses the editor.
      this.Editor.Focus();
      if (!expandable || index < 0 || checked (index + 1) >= this.Editor.GetDocument().GetLineCount())
        return;
      // Each span starting here has its flag inverted on its own, so a mix of flagged and
      // unflagged spans swaps states rather than lining up.
      foreach (GridCell cell in this.Editor.GetDocument().GetGrid().GetSpansAt(index))
        cell.SetFlag(!cell.IsFlagged());
      // Raising the grid's change event is the only notification after toggling; this control does
      // not redraw itself here.
      this.Editor.GetDocument().GetGrid().RaiseChanged(EventArgs.Empty);
    }

    public override void OnMouseLeave(EventArgs args)
    {
      if (this.hoverRow == -1)
        return;
      this.hoverRow = -1;
      this.Editor.Redraw(this);
    }

    private void DrawExpander(Graphics graphics, RectangleF bounds, bool expanded, bool highlighted)
    {
      ColorStyle boxStyle = Editor.GetPainter().GetStyle(StringDecoder.Lookup(1450701284));
      ColorStyle signStyle = Editor.GetPainter().GetStyle(StringDecoder.Lookup(1450701077));
      ColorStyle hoverStyle = Editor.GetPainter().GetStyle(StringDecoder.Lookup(1450701301));
      Rectangle rect = checked (new Rectangle((int) bounds.X, (int) bounds.Y, (int) bounds.Width, (int) bounds.Height));
      graphics.FillRectangle(PenBrushCache.GetBrush(boxStyle.GetBackground()), rect);
      graphics.DrawRectangle(PenBrushCache.GetPen(highlighted ? hoverStyle.GetForeground() : boxStyle.GetForeground()), rect);
      // For a box 8 high: margin = 1 + 1 = 2 and middle = 4, so the minus runs from x+2 to x+6 at
      // y+4, and a collapsed box adds the vertical bar from y+2 to y+6.
      int margin = checked ((int) Math.Round((double) bounds.Height / 8.0) + 1);
      int middle = checked (rect.Height / 2 + rect.Height % 2);
      graphics.DrawLine(PenBrushCache.GetPen(signStyle.GetBackground()), bounds.X + (float) margin, bounds.Y + (float) middle, bounds.X + bounds.Width - (float) margin, bounds.Y + (float) middle);
      if (!expanded)
        graphics.DrawLine(PenBrushCache.GetPen(signStyle.GetBackground()), bounds.X + (float) middle, bounds.Y + (float) margin, bounds.X + (float) middle, bounds.Y + bounds.Height - (float) margin);
    }
}
