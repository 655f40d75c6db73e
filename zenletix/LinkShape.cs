/*
 * Defines an ellipse shape spanned by a start point and an end point stored under two keys. It is
 * filled either by a flag fixed at construction or by the options panel's fill checkbox. Its state
 * class draws it, and the shape saves and restores its checkbox settings as XML attributes. Hit
 * testing treats an unfilled ellipse as a ring as wide as the pen.
 */
using System;
using System.Drawing;
using System.Xml;
using System.Xml.XPath;

internal class LinkShape : ShapeBase
{
    private readonly bool isFilled;
    private readonly OptionForm options;

    public LinkShape(IViewOptions view, Color color, int width, PointF point, bool filled, OptionPanel panel)
        : base(view, color, width, panel)
    {
        isFilled = filled;
        // Both points start at the click position, so the shape has no size until MoveEnd moves
        // the end point.
        SetPoint(StringDecoder.Lookup(1450685157), point);
        SetPoint(StringDecoder.Lookup(1450685169), point);
        // The cast throws InvalidCastException if the panel is not an OptionForm.
        options = (OptionForm)panel;
    }

    public LinkShape(IViewOptions view, Color color, int width, PointF point, OptionPanel panel)
        : this(view, color, width, point, false, panel)
    {
    }

    public LinkShape(IViewOptions view, XPathNavigator shape_xml)
        : base(view, shape_xml, CreateOptions())
    {
        options = tempPanel as OptionForm;
        // ReadOptions dereferences options, so tempPanel must be an OptionForm here.
        ReadOptions(shape_xml);
    }

    internal LinkShape(IViewOptions view, XPathNavigator shape_xml, OptionPanel panel, bool filled)
        : base(view, shape_xml, panel)
    {
        options = tempPanel as OptionForm;
        // The filled flag is never written to XML, so a caller restoring a filled shape has to
        // pass it back through this constructor.
        isFilled = filled;
        ReadOptions(shape_xml);
    }

    private void ReadOptions(XPathNavigator shape_xml)
    {
        if (options is FillOptionsPanel)
            ((FillOptionsPanel)options).FillBox.Checked = bool.Parse(shape_xml.GetAttribute(StringDecoder.Lookup(1450683656), string.Empty));

        options.OptionBox.Checked = bool.Parse(shape_xml.GetAttribute(StringDecoder.Lookup(1450688390), string.Empty));
    }

    public override string GetDisplayName()
    {
        return StringDecoder.Lookup(1450683669);
    }

    protected override void WriteAttributes(XmlTextWriter op_xml)
    {
        // A panel without a fill box writes "False", which keeps the attribute present for
        // ReadOptions.
        op_xml.WriteAttributeString(StringDecoder.Lookup(1450683656), (options is FillOptionsPanel && ((FillOptionsPanel)options).FillBox.Checked).ToString());
        op_xml.WriteAttributeString(StringDecoder.Lookup(1450688390), options.OptionBox.Checked.ToString());
    }

    protected override void WriteContent(XmlTextWriter op_xml)
    {
    }

    public static string GetLabel()
    {
        return StringDecoder.Lookup(1450683875);
    }

    public static OptionPanel CreateOptions()
    {
        return new FillOptionsPanel();
    }

    protected override ShapeBase.ShapeState CreateState()
    {
        return new LinkState(this);
    }

    public override bool ContainsPoint(PointF point)
    {
        PointF start = GetPoints()[StringDecoder.Lookup(1450685157)];
        PointF end = GetPoints()[StringDecoder.Lookup(1450685169)];

        RectangleF bounds = GetRectangle(start, end);
        // Inflating by half the pen width covers the part of the stroke that lies outside the
        // geometric outline.
        bounds.Inflate(GetPenSize() / 2, GetPenSize() / 2);

        bool fillChecked = options is FillOptionsPanel && ((FillOptionsPanel)options).FillBox.Checked;
        PointF center = new PointF(bounds.X + bounds.Width / 2f, bounds.Y + bounds.Height / 2f);

        // A hit must fall inside the outer ellipse and, unless filled, outside an inner ellipse
        // shrunk by the pen width on each side. Example with points (0,0) and (100,50) and pen 4:
        // the bounds become (-2,-2,104,54), the outer radii 52 and 27, and the inner radii 48 and
        // 23.
        return EllipseContains(center, bounds.Width / 2f, bounds.Height / 2f, point)
            && (fillChecked || isFilled || !EllipseContains(center, (bounds.Width - 2 * GetPenSize()) / 2f, (bounds.Height - 2 * GetPenSize()) / 2f, point));
    }

    public override bool IsLargeEnough()
    {
        PointF start = GetPoints()[StringDecoder.Lookup(1450685157)];
        PointF end = GetPoints()[StringDecoder.Lookup(1450685169)];

        // Both spans must exceed the pen size. With pen 4, a drag 3 units wide fails even if it is
        // tall.
        return Math.Abs(start.X - end.X) > GetPenSize() && Math.Abs(start.Y - end.Y) > GetPenSize();
    }

    public override bool MoveEnd(PointF point)
    {
        SetPoint(StringDecoder.Lookup(1450685169), point);
        return false;
    }

    public class LinkState : ShapeBase.ShapeState
    {
        private readonly LinkShape owner;

        public LinkState(LinkShape shape)
            : base(shape)
        {
            owner = shape;
        }

        protected override void DrawShape(Graphics graphics, BrushCache view)
        {
            Rectangle r = ToScreenRectangle(owner.GetPoints()[StringDecoder.Lookup(1450685157)], owner.GetPoints()[StringDecoder.Lookup(1450685169)], view);
            // The same fill rule as ContainsPoint, so drawing and hit testing agree.
            bool fill = owner.isFilled || (owner.options is FillOptionsPanel && ((FillOptionsPanel)owner.options).FillBox.Checked);
            if (fill)
            {
                using (Brush brush = new SolidBrush(GetPaintColor()))
                    graphics.FillEllipse(brush, r);
            }
            else
            {
                using (Pen pen = new Pen(GetPaintColor(), GetPaintWidth(view)))
                    graphics.DrawEllipse(pen, r);
            }
        }
    }
}
