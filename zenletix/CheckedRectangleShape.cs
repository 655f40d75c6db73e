using System;
using System.Drawing;
using System.Xml;
using System.Xml.XPath;

/// <summary>
/// A shape defined by a start point and an end point, hit-tested as a band as wide as the line
/// thickness, with an OptionForm whose checkbox state is saved as an XML attribute.
/// </summary>
internal sealed class CheckedRectangleShape : ShapeBase
{
    private readonly OptionForm optionForm;

    public CheckedRectangleShape(IViewOptions drawingSpace, Color color, int thickness, PointF position, OptionPanel style) : base(drawingSpace, color, thickness, style)
    {
        // Both points start at the given position; MoveEnd later moves only the second one.
        this.SetPoint(StringDecoder.Lookup(1450685157), position);
        this.SetPoint(StringDecoder.Lookup(1450685169), position);
        // The style must be an OptionForm, or the cast throws InvalidCastException.
        this.optionForm = (OptionForm) style;
    }

    public CheckedRectangleShape(IViewOptions drawingSpace, XPathNavigator node) : base(drawingSpace, node, CreateControls())
    {
        this.optionForm = this.tempPanel as OptionForm;
        // GetAttribute returns an empty string when the attribute is missing, and bool.Parse then
        // throws FormatException. WriteAttributes writes the same attribute as True or False,
        // which bool.Parse reads back.
        this.optionForm.OptionBox.Checked = bool.Parse(node.GetAttribute(StringDecoder.Lookup(1450688390), string.Empty));
    }

    public override string GetDisplayName()
    {
        return StringDecoder.Lookup(1450688403);
    }

    public static string GetElementName()
    {
        return StringDecoder.Lookup(1450688103);
    }

    protected override void WriteAttributes(XmlTextWriter writer)
    {
        writer.WriteAttributeString(StringDecoder.Lookup(1450688390), this.optionForm.OptionBox.Checked.ToString());
    }

    protected override void WriteContent(XmlTextWriter writer)
    {
    }

    public static OptionPanel CreateControls()
    {
        return new OptionForm();
    }

    protected override ShapeBase.ShapeState CreateState()
    {
        return new CheckedRectangleShape.CheckedShapeMemento(this);
    }

    /// <summary>
    /// Builds the band's four corners as a rectangle starting at the first point, with width equal
    /// to the distance between the points and height equal to the thickness. It then rotates the
    /// corners about the first point by GetAngle's result. Before rotation, points (0,0) and (10,0)
    /// with thickness 4 give corners (0,-2), (10,-2), (10,2) and (0,2).
    /// </summary>
    public override bool ContainsPoint(PointF pt)
    {
        PointF point = this.GetPoints()[StringDecoder.Lookup(1450685157)];
        PointF end = this.GetPoints()[StringDecoder.Lookup(1450685169)];
        int width = ShapeBase.GetDistance(point, end);
        double angle = ShapeBase.GetAngle(point, end);
        return ShapeBase.IsPointInPolygon(pt, new PointF[] { ShapeBase.RotatePoint(point, angle, new PointF(point.X, point.Y - (this.GetPenSize() / 2))), ShapeBase.RotatePoint(point, angle, new PointF(point.X + width, point.Y - (this.GetPenSize() / 2))), ShapeBase.RotatePoint(point, angle, new PointF(point.X + width, point.Y + (this.GetPenSize() / 2))), ShapeBase.RotatePoint(point, angle, new PointF(point.X, point.Y + (this.GetPenSize() / 2))) });
    }

    /// <summary>
    /// Moves the end point to the click position.
    /// </summary>
    public override bool MoveEnd(PointF pt)
    {
        this.SetPoint(StringDecoder.Lookup(1450685169), pt);
        return false;
    }

    /// <summary>
    /// Memento returned by CreateState; it keeps a reference to the shape it was created for.
    /// </summary>
    public sealed class CheckedShapeMemento : ShapeBase.ShapeState
    {
        private readonly CheckedRectangleShape shape;

        public CheckedShapeMemento(CheckedRectangleShape endPoint) : base(endPoint)
        {
            this.shape = endPoint;
        }

        /// <summary>Fills the band that ContainsPoint tests.</summary>
        protected override void DrawShape(Graphics graphics, BrushCache view)
        {
            PointF point = this.shape.GetPoints()[StringDecoder.Lookup(1450685157)];
            PointF end = this.shape.GetPoints()[StringDecoder.Lookup(1450685169)];
            int width = ShapeBase.GetDistance(point, end);
            double angle = ShapeBase.GetAngle(point, end);
            float half = this.shape.GetPenSize() / 2f;
            PointF[] band = new PointF[] { ShapeBase.RotatePoint(point, angle, new PointF(point.X, point.Y - half)), ShapeBase.RotatePoint(point, angle, new PointF(point.X + width, point.Y - half)), ShapeBase.RotatePoint(point, angle, new PointF(point.X + width, point.Y + half)), ShapeBase.RotatePoint(point, angle, new PointF(point.X, point.Y + half)) };
            using (Brush brush = new SolidBrush(GetPaintColor()))
            {
                graphics.FillPolygon(brush, ToDisplay(band, view));
            }
        }
    }
}
