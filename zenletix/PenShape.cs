/*
 * A freehand stroke: the path the mouse takes while the shape is created, drawn as one line of the
 * shape's colour and pen size. The path is saved as <stroke><p x y/>...</stroke>.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Xml;
using System.Xml.XPath;

internal class PenShape : ShapeBase
{
    private readonly List<PointF> path = new List<PointF>();

    public PenShape(IViewOptions view, Color color, int width, PointF point, OptionPanel panel)
        : base(view, color, width, panel)
    {
        path.Add(point);
    }

    public PenShape(IViewOptions view, XPathNavigator node)
        : this(view, node, CreateOptions())
    {
    }

    protected PenShape(IViewOptions view, XPathNavigator node, OptionPanel panel)
        : base(view, node, panel)
    {
        XPathNodeIterator it = node.Clone().Select("stroke/p");
        while (it.MoveNext())
            path.Add(new PointF(float.Parse(it.Current.GetAttribute("x", string.Empty), CultureInfo.InvariantCulture),
                float.Parse(it.Current.GetAttribute("y", string.Empty), CultureInfo.InvariantCulture)));
    }

    public static OptionPanel CreateOptions()
    {
        return new OptionForm();
    }

    public static string GetTitle()
    {
        return "Pen";
    }

    public override string GetDisplayName()
    {
        return "pen stroke";
    }

    /// <summary>The points of the stroke, in the order drawn.</summary>
    public PointF[] GetPath()
    {
        return path.ToArray();
    }

    /// <summary>The colour the stroke is painted with.</summary>
    protected virtual Color GetStrokeColor(Color color)
    {
        return color;
    }

    /// <summary>The width of the stroke in logical units.</summary>
    protected virtual float GetStrokeWidth()
    {
        return GetPenSize();
    }

    /// <summary>While the shape is created, every mouse position extends the path.</summary>
    public override bool MoveEnd(PointF point)
    {
        if (path[path.Count - 1] != point)
            path.Add(point);
        return false;
    }

    public override void ImageScroll(PointF point)
    {
        float dx = point.X - imagePoint.X;
        float dy = point.Y - imagePoint.Y;
        for (int i = 0; i < path.Count; i++)
            path[i] = new PointF(path[i].X + dx, path[i].Y + dy);
        base.ImageScroll(point);
    }

    /// <summary>On the stroke: within half its width (plus two units) of the path.</summary>
    public override bool ContainsPoint(PointF point)
    {
        float reach = GetStrokeWidth() / 2f + 2f;
        if (path.Count == 1)
            return SegmentDistance(point, path[0], path[0]) <= reach;
        for (int i = 1; i < path.Count; i++)
            if (SegmentDistance(point, path[i - 1], path[i]) <= reach)
                return true;
        return false;
    }

    protected override RectangleF GetFrame()
    {
        float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
        foreach (PointF p in path)
        {
            minX = Math.Min(minX, p.X);
            minY = Math.Min(minY, p.Y);
            maxX = Math.Max(maxX, p.X);
            maxY = Math.Max(maxY, p.Y);
        }
        RectangleF frame = RectangleF.FromLTRB(minX, minY, maxX, maxY);
        frame.Inflate(GetStrokeWidth() / 2f, GetStrokeWidth() / 2f);
        return frame;
    }

    protected override void WriteContent(XmlTextWriter writer)
    {
        writer.WriteStartElement("stroke");
        foreach (PointF p in path)
        {
            writer.WriteStartElement("p");
            writer.WriteAttributeString("x", p.X.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("y", p.Y.ToString(CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }
        writer.WriteEndElement();
    }

    protected override ShapeState CreateState()
    {
        return new PenState(this);
    }

    public sealed class PenState : ShapeState
    {
        private readonly PenShape owner;

        public PenState(PenShape owner)
            : base(owner)
        {
            this.owner = owner;
        }

        protected override void DrawShape(Graphics graphics, BrushCache view)
        {
            PointF[] points = ToDisplay(owner.path.ToArray(), view);
            float width = Math.Max(1f, owner.GetStrokeWidth() * view.GetZoomFactor());
            using (Pen pen = new Pen(owner.GetStrokeColor(GetPaintColor()), width))
            {
                pen.StartCap = LineCap.Round;
                pen.EndCap = LineCap.Round;
                pen.LineJoin = LineJoin.Round;
                if (points.Length == 1)
                {
                    using (Brush brush = new SolidBrush(pen.Color))
                        graphics.FillEllipse(brush, points[0].X - width / 2, points[0].Y - width / 2, width, width);
                }
                else
                {
                    graphics.DrawLines(pen, points);
                }
            }
        }
    }
}
