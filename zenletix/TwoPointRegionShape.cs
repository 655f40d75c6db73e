/*
 * An axis-aligned rectangle shape given by two named points. The first constructor places both
 * points at the start point, and MoveEnd moves only the second point while it is being dragged.
 * The fill checkbox in its FillOptionsPanel decides both how HandleState paints it (filled or
 * outlined) and how ContainsPoint hit-tests it. WriteAttributes saves the two checkbox states as
 * attributes, and the XPath constructor reads them back.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Xml.XPath;

internal sealed class TwoPointRegionShape : ShapeBase
{
    private readonly FillOptionsPanel optionsPanel;

    public TwoPointRegionShape(IViewOptions options, Color color, int width, PointF point, OptionPanel panel)
      : base(options, color, width, panel)
    {
      this.SetPoint(StringDecoder.Lookup(1450685157), point);
      this.SetPoint(StringDecoder.Lookup(1450685169), point);
      // The panel must be a FillOptionsPanel, or this cast throws InvalidCastException.
      this.optionsPanel = (FillOptionsPanel) panel;
    }

    public TwoPointRegionShape(IViewOptions options, XPathNavigator navigator)
      : base(options, navigator, CreateOptions())
    {
      this.optionsPanel = (FillOptionsPanel) this.tempPanel;
      // bool.Parse throws FormatException when an attribute is missing, since GetAttribute then
      // returns an empty string.
      this.optionsPanel.OptionBox.Checked = bool.Parse(navigator.GetAttribute(StringDecoder.Lookup(1450688390), string.Empty));
      this.optionsPanel.FillBox.Checked = bool.Parse(navigator.GetAttribute(StringDecoder.Lookup(1450683656), string.Empty));
    }

    [System.Runtime.CompilerServices.SpecialName]
    public override string GetDisplayName()
    {
      return StringDecoder.Lookup(1450690988);
    }

    protected override void WriteAttributes(XmlTextWriter writer)
    {
      writer.WriteAttributeString(StringDecoder.Lookup(1450683656), this.optionsPanel.FillBox.Checked.ToString());
      writer.WriteAttributeString(StringDecoder.Lookup(1450688390), this.optionsPanel.OptionBox.Checked.ToString());
    }

    protected override void WriteContent(XmlTextWriter writer)
    {
    }

    public static string GetTitle()
    {
      return StringDecoder.Lookup(1450691004);
    }

    public static OptionPanel CreateOptions()
    {
      return new FillOptionsPanel();
    }

    protected override ShapeBase.ShapeState CreateState()
    {
      return new TwoPointRegionShape.HandleState(this);
    }

    /// <summary>
    /// The hit zone is the outline band, half the pen size on each side of the edges, plus the
    /// interior only when filled; e.g. points (10,10) and (50,30) with pen 4 give outer 8..52 by
    /// 8..32 and inner 12..48 by 12..28, so (9,20) hits and (30,20) hits only when filled.
    /// </summary>
    public override bool ContainsPoint(PointF point)
    {
      PointF start = this.GetPoints()[StringDecoder.Lookup(1450685157)];
      PointF end = this.GetPoints()[StringDecoder.Lookup(1450685169)];
      float outerLeft = Math.Min(start.X, end.X) - (float) (this.GetPenSize() / 2);
      float outerTop = Math.Min(start.Y, end.Y) - (float) (this.GetPenSize() / 2);
      float outerRight = Math.Max(start.X, end.X) + (float) (this.GetPenSize() / 2);
      float outerBottom = Math.Max(start.Y, end.Y) + (float) (this.GetPenSize() / 2);
      float innerLeft = Math.Min(start.X, end.X) + (float) (this.GetPenSize() / 2);
      float innerTop = Math.Min(start.Y, end.Y) + (float) (this.GetPenSize() / 2);
      float innerRight = Math.Max(start.X, end.X) - (float) (this.GetPenSize() / 2);
      float innerBottom = Math.Max(start.Y, end.Y) - (float) (this.GetPenSize() / 2);
      PointF[] outer = new PointF[4];
      PointF[] inner = new PointF[4];
      outer[0] = new PointF(outerLeft, outerTop);
      outer[1] = new PointF(outerLeft, outerBottom);
      outer[2] = new PointF(outerRight, outerBottom);
      outer[3] = new PointF(outerRight, outerTop);
      inner[0] = new PointF(innerLeft, innerTop);
      inner[1] = new PointF(innerLeft, innerBottom);
      inner[2] = new PointF(innerRight, innerBottom);
      inner[3] = new PointF(innerRight, innerTop);
      if (ShapeBase.IsPointInPolygon(point, outer))
        return this.optionsPanel.FillBox.Checked || !ShapeBase.IsPointInPolygon(point, inner);
      else
        return false;
    }

    public override bool MoveEnd(PointF point)
    {
      this.SetPoint(StringDecoder.Lookup(1450685169), point);
      return false;
    }

    public sealed class HandleState : ShapeBase.ShapeState
    {
      private readonly TwoPointRegionShape shape;

      public HandleState(TwoPointRegionShape owner)
        : base(owner)
      {
        this.shape = owner;
      }

      protected override void DrawShape(Graphics graphics, BrushCache view)
      {
        // The two stored points are mapped to screen space with the view before drawing, in
        // whichever order they were placed.
        Rectangle r = ToScreenRectangle(this.shape.GetPoints()[StringDecoder.Lookup(1450685157)], this.shape.GetPoints()[StringDecoder.Lookup(1450685169)], view);
        if (this.shape.optionsPanel.FillBox.Checked)
        {
          // The brush and pen are created and disposed on every paint using the current paint
          // colour and width.
          using (Brush brush = new SolidBrush(GetPaintColor()))
            graphics.FillRectangle(brush, r);
        }
        else
        {
          using (Pen pen = new Pen(GetPaintColor(), GetPaintWidth(view)))
            graphics.DrawRectangle(pen, r);
        }
      }
    }
}
