/*
 * A rectangle frame between two corners, drawn with the shape's colour and pen size; the
 * OptionForm check box adds a drop shadow. The corners are put in order after each edit.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Xml.XPath;

internal sealed class RectangleShape : ShapeBase
{
    private readonly OptionForm options;

    public RectangleShape(IViewOptions view, Color color, int width, PointF point, OptionPanel panel)
        : base(view, color, width, panel)
    {
        SetPoint(StringDecoder.Lookup(1450685157), point);
        SetPoint(StringDecoder.Lookup(1450685169), point);
        options = (OptionForm)panel;
    }

    public RectangleShape(IViewOptions view, XPathNavigator node)
        : base(view, node, CreateOptions())
    {
        options = (OptionForm)tempPanel;
        options.OptionBox.Checked = bool.Parse(node.GetAttribute(StringDecoder.Lookup(1450688390), string.Empty));
    }

    public static OptionPanel CreateOptions()
    {
        return new OptionForm();
    }

    public static string GetTitle()
    {
        return "Rectangle";
    }

    public override string GetDisplayName()
    {
        return "rectangle";
    }

    protected override void WriteAttributes(XmlTextWriter writer)
    {
        writer.WriteAttributeString(StringDecoder.Lookup(1450688390), options.OptionBox.Checked.ToString());
    }

    public override bool MoveEnd(PointF point)
    {
        SetPoint(StringDecoder.Lookup(1450685169), point);
        return false;
    }

    /// <summary>On the frame: within half the pen size (plus two units) of one of its sides.</summary>
    public override bool ContainsPoint(PointF point)
    {
        RectangleF r = GetRectangle(GetPoints()[StringDecoder.Lookup(1450685157)], GetPoints()[StringDecoder.Lookup(1450685169)]);
        float reach = GetPenSize() / 2f + 2f;
        RectangleF outer = RectangleF.Inflate(r, reach, reach);
        RectangleF inner = RectangleF.Inflate(r, -reach, -reach);
        return outer.Contains(point) && !(inner.Width > 0 && inner.Height > 0 && inner.Contains(point));
    }

    public override void NormalizeCorners()
    {
        RectangleF r = GetRectangle(GetPoints()[StringDecoder.Lookup(1450685157)], GetPoints()[StringDecoder.Lookup(1450685169)]);
        SetPoint(StringDecoder.Lookup(1450685157), r.Location);
        SetPoint(StringDecoder.Lookup(1450685169), new PointF(r.Right, r.Bottom));
    }

    protected override ShapeState CreateState()
    {
        return new RectangleState(this);
    }

    public sealed class RectangleState : ShapeState
    {
        private readonly RectangleShape owner;

        public RectangleState(RectangleShape owner)
            : base(owner)
        {
            this.owner = owner;
        }

        protected override void DrawShape(Graphics graphics, BrushCache view)
        {
            Rectangle r = ToScreenRectangle(owner.GetPoints()[StringDecoder.Lookup(1450685157)], owner.GetPoints()[StringDecoder.Lookup(1450685169)], view);
            using (Pen pen = new Pen(GetPaintColor(), GetPaintWidth(view)))
                graphics.DrawRectangle(pen, r);
        }
    }
}
