using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ObmeNex.Views.Core;

internal sealed class TreeListControl : ControlBase
{
    private int hoverRow = -1;

    public TreeListControl(EditContext context)
      : base(context)
    {
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override Size __nb9e3154aa6a62465045380b4()
    {
      Size size = new Size(bwz.glh().byc(), -1);
      return size;
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override bool __nb9e3154aa6a62465045380b4()
    {
      bool visible = bwz.glr().__n3c41fb282de6c5bee0474224();
      return visible;
    }

    public override void OnPaint(Graphics graphics, Rectangle clip)
    {
      if (clip.Width <= 0 || clip.Height <= 0)
        return;
      ColorStyle rowStyle = bwz.glp().__n97e4d83dd642cd23b08243bb().__n81380764ab885fee856cb167(StringDecoder.Lookup(1450701105));
      for (int row = 0; row < checked ((this.bxe().Height + bwz.glh().byb()) / bwz.glh().byc() + 1); row = checked (row + 1))
      {
        Rectangle area = this.bxe();
        Rectangle rowArea = new Rectangle(area.X, checked (area.Top + row * bwz.glh().byc() - bwz.glh().byb()), area.Width, bwz.glh().byc());
        if (!clip.IntersectsWith(rowArea))
          continue;
        if (bwz.glp().__n97e4d83dd642cd23b08243bb().__n070b8455f22a6bcb365849d6())
        {
          if (!bwz.Enabled)
            graphics.FillRectangle(PenBrushCache.GetBrush(SystemColors.InactiveBorder), checked (new Rectangle(rowArea.X + 1, rowArea.Y, rowArea.Width - 1, rowArea.Height)));
          else
            graphics.FillRectangle(PenBrushCache.GetBrush(rowStyle.has()), checked (new Rectangle(rowArea.X + 1, rowArea.Y, rowArea.Width - 1, rowArea.Height)));
          graphics.DrawLine(PenBrushCache.GetHatchPen(rowStyle.hat(), rowStyle.has()), this.bwy.X, rowArea.Y, this.bwy.X, rowArea.Bottom);
        }
        else
        {
          if (!bwz.Enabled)
            graphics.FillRectangle(PenBrushCache.GetBrush(SystemColors.InactiveBorder), rowArea);
          else
            graphics.FillRectangle(PenBrushCache.GetBrush(rowStyle.has()), rowArea);
        }
        int index = this.bwz.glp().__ne1985fc890054b9cacc192ef(checked (this.bwz.glh().gqc() + row));
        if (index < this.bwz.glp().__n97e4d83dd642cd23b08243bb())
          this.DrawRow(graphics, index, rowArea);
      }
    }

    private bool ContainsHoverRow(List<GridCell> cells)
    {
      if (cells != null)
      {
        for (int index = 0; index < cells.Count; index = checked (index + 1))
        {
          if (this.hoverRow == cells[index].hkg())
            return true;
        }
      }
      return false;
    }

    private void DrawRow(Graphics graphics, int index, Rectangle bounds)
    {
      ColorStyle lineStyle = bwz.glp().__n97e4d83dd642cd23b08243bb().__n81380764ab885fee856cb167(StringDecoder.Lookup(1450701077));
      ColorStyle hoverStyle = bwz.glp().__n97e4d83dd642cd23b08243bb().__n81380764ab885fee856cb167(StringDecoder.Lookup(1450701301));
      List<GridCell> bottom = bwz.glp().__n97e4d83dd642cd23b08243bb().fkw(index);
      List<GridCell> top = bwz.glp().__n97e4d83dd642cd23b08243bb().fla(index);
      List<GridCell> topRight = bwz.glp().__n97e4d83dd642cd23b08243bb().fky(index);
      bool hasBottom = bottom.Count > 0;
      bool hasTop = top.Count > 0;
      bool hasTopRight = topRight.Count > 0;
      bool bottomHovered = this.ContainsHoverRow(bottom);
      bool topHovered = this.ContainsHoverRow(top);
      bool topRightHovered = this.ContainsHoverRow(topRight);
      int boxSize = checked ((int) Math.Round((double) (bwz.glh().byc() * 0.57f)));
      boxSize = checked (boxSize - boxSize % 2);
      int boxTop = checked (bounds.Y + (bounds.Height - boxSize) / 2);
      int centerX = checked (bounds.X + (bounds.Width - boxSize) / 2 + boxSize / 2);
      if (hasBottom)
      {
        bool expanded = true;
        bool hasOpenChild = false;
        foreach (GridCell cell in bottom)
        {
          if (cell.hkh())
            expanded = false;
          else
            hasOpenChild = cell.fll() > cell.hkg();
        }
        bool hasOpenSide = false;
        foreach (GridCell cell in topRight)
        {
          if (cell.fll() > cell.hkg() && !cell.hkh())
            hasOpenSide = true;
        }
        this.DrawExpander(graphics, new RectangleF((float) checked (bounds.X + (bounds.Width - boxSize) / 2), (float) boxTop, (float) boxSize, (float) boxSize), expanded, bottomHovered);
        if (hasTop || hasOpenSide)
          graphics.DrawLine(PenBrushCache.GetPen(topHovered ? hoverStyle.hat() : lineStyle.hat()), (float) centerX, (float) bounds.Top, (float) centerX, (float) (checked (boxTop - 1)));
        if (hasTop || hasOpenChild)
          graphics.DrawLine(PenBrushCache.GetPen(topRightHovered || bottomHovered && expanded || topHovered ? hoverStyle.hat() : lineStyle.hat()), (float) centerX, (float) (checked (boxTop + boxSize + 1)), (float) centerX, (float) bounds.Bottom);
      }
      else
      {
        if (hasTopRight)
        {
          int middleY = checked (bounds.Top + bounds.Height / 2);
          graphics.DrawLine(PenBrushCache.GetPen(topRightHovered ? hoverStyle.hat() : lineStyle.hat()), (float) centerX, (float) middleY, (float) (checked (centerX + boxSize / 2)), (float) middleY);
          graphics.DrawLine(PenBrushCache.GetPen(topHovered || topRightHovered ? hoverStyle.hat() : lineStyle.hat()), (float) centerX, (float) bounds.Top, (float) centerX, (float) middleY);
          if (hasTop)
            graphics.DrawLine(PenBrushCache.GetPen(topHovered ? hoverStyle.hat() : lineStyle.hat()), (float) centerX, (float) (checked (middleY + 1)), (float) centerX, (float) bounds.Bottom);
        }
        else
        {
          if (!hasTop)
            return;
          graphics.DrawLine(PenBrushCache.GetPen(topHovered ? hoverStyle.hat() : lineStyle.hat()), (float) centerX, (float) bounds.Top, (float) centerX, (float) bounds.Bottom);
        }
      }
    }

    public override void OnMouseDown(Point location, MouseButtons buttons)
    {
      bool expandable = this.bwz.glp().__n97e4d83dd642cd23b08243bb().__n3c41fb282de6c5bee0474224();
      Point scroll = this.bwz.gln();
      int index = this.bwz.glp().__ne1985fc890054b9cacc192ef(checked (location.Y + scroll.Y) / this.bwz.glh().byc());
      if (!expandable || index < 0 || checked (index + 1) >= this.bwz.glp().__n97e4d83dd642cd23b08243bb())
        return;
      List<GridCell> next = this.bwz.glp().__n97e4d83dd642cd23b08243bb().fkw(index);
      int previous = this.hoverRow;
      if (next.Count > 0)
        this.hoverRow = index;
      else
        this.hoverRow = -1;
      if (this.hoverRow == previous)
        return;
      this.bwz.atw((ControlBase) this);
    }

    public override void OnMouseUp(Point location, MouseButtons buttons)
    {
      bool expandable = this.bwz.glp().__n97e4d83dd642cd23b08243bb().__n3c41fb282de6c5bee0474224();
      Point scroll = this.bwz.gln();
      int index = this.bwz.glp().__ne1985fc890054b9cacc192ef(checked (location.Y + scroll.Y) / this.bwz.glh().byc());
      this.bwz.Focus();
      if (!expandable || index < 0 || checked (index + 1) >= this.bwz.glp().__n97e4d83dd642cd23b08243bb())
        return;
      foreach (GridCell cell in this.bwz.glp().__n97e4d83dd642cd23b08243bb().fkw(index))
        cell.flj(!cell.hkh());
      this.bwz.glp().__n97e4d83dd642cd23b08243bb().fkw(EventArgs.Empty);
    }

    public override void OnMouseLeave(EventArgs args)
    {
      if (this.hoverRow == -1)
        return;
      this.hoverRow = -1;
      this.bwz.atw((ControlBase) this);
    }

    private void DrawExpander(Graphics graphics, RectangleF bounds, bool expanded, bool highlighted)
    {
      ColorStyle boxStyle = bwz.glp().__n97e4d83dd642cd23b08243bb().__n81380764ab885fee856cb167(StringDecoder.Lookup(1450701284));
      ColorStyle signStyle = bwz.glp().__n97e4d83dd642cd23b08243bb().__n81380764ab885fee856cb167(StringDecoder.Lookup(1450701077));
      ColorStyle hoverStyle = bwz.glp().__n97e4d83dd642cd23b08243bb().__n81380764ab885fee856cb167(StringDecoder.Lookup(1450701301));
      Rectangle rect = checked (new Rectangle((int) bounds.X, (int) bounds.Y, (int) bounds.Width, (int) bounds.Height));
      graphics.FillRectangle(PenBrushCache.GetBrush(boxStyle.has()), rect);
      graphics.DrawRectangle(PenBrushCache.GetPen(highlighted ? hoverStyle.hat() : boxStyle.hat()), rect);
      int margin = checked ((int) Math.Round((double) bounds.Height / 8.0) + 1);
      int middle = checked (rect.Height / 2 + rect.Height % 2);
      graphics.DrawLine(PenBrushCache.GetPen(signStyle.has()), bounds.X + (float) margin, bounds.Y + (float) middle, bounds.X + bounds.Width - (float) margin, bounds.Y + (float) middle);
      if (!expanded)
        graphics.DrawLine(PenBrushCache.GetPen(signStyle.has()), bounds.X + (float) middle, bounds.Y + (float) margin, bounds.X + (float) middle, bounds.Y + bounds.Height - (float) margin);
    }
}
