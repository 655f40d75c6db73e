/*
 * The base of every shape of the image editor. A shape keeps its colour, pen size, options panel and
 * a set of named points in logical (unzoomed) canvas coordinates, whose origin is the centre of the
 * background image. A new shape is "editing" until FinishEditing: while editing, DragTo moves the
 * end that the subclass chooses (MoveEnd); afterwards DragTo moves the whole shape by the distance
 * from the point last passed to HitTest. Shapes are drawn by their ShapeState (GetRenderer) and are
 * saved by WriteTo as one element that the XPathNavigator constructor and NodeFactory read back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

internal abstract class ShapeBase
{
    private static bool showHandles = true;

    private readonly Dictionary<string, PointF> points = new Dictionary<string, PointF>();
    private readonly List<string> pointOrder = new List<string>();
    private readonly IViewOptions view;
    private Color color;
    private int penSize;
    private bool editing;
    private bool highlighted;
    private bool interactive;
    private ShapeState renderer;

    /// <summary>The options panel the shape was built with (null for the background image).</summary>
    protected readonly OptionPanel tempPanel;

    /// <summary>The point last passed to HitTest or reached by a move; a move goes on from here.</summary>
    protected PointF imagePoint;

    protected ShapeBase(IViewOptions view, Color color, int penSize, OptionPanel panel)
    {
        this.view = view;
        this.color = color;
        this.penSize = penSize;
        this.tempPanel = panel;
        this.editing = true;
        SurfaceInvalidator.SetView(view);
    }

    protected ShapeBase(IViewOptions view, XPathNavigator node, OptionPanel panel)
    {
        this.view = view;
        this.tempPanel = panel;
        this.editing = false;
        this.color = Color.FromArgb(int.Parse(node.GetAttribute("color", string.Empty), CultureInfo.InvariantCulture));
        this.penSize = int.Parse(node.GetAttribute("width", string.Empty), CultureInfo.InvariantCulture);
        XPathNodeIterator it = node.Clone().Select("point");
        while (it.MoveNext())
        {
            float x = float.Parse(it.Current.GetAttribute("x", string.Empty), CultureInfo.InvariantCulture);
            float y = float.Parse(it.Current.GetAttribute("y", string.Empty), CultureInfo.InvariantCulture);
            SetPoint(it.Current.GetAttribute("name", string.Empty), new PointF(x, y));
        }
        SurfaceInvalidator.SetView(view);
    }

    /// <summary>The editor the shape lives in.</summary>
    protected IViewOptions View
    {
        get { return view; }
    }

    /// <summary>Draws (false) or hides (true) selection handles and hover frames for every shape.</summary>
    public static void SetShowHandles(bool show)
    {
        showHandles = show;
    }

    // ---- identity and options ----

    /// <summary>The name of the shape shown to the user, e.g. in undo descriptions.</summary>
    public virtual string GetDisplayName()
    {
        return GetType().Name;
    }

    public OptionPanel GetOptionsPanel()
    {
        return tempPanel;
    }

    public Color GetColor()
    {
        return color;
    }

    public virtual void SetColor(Color color)
    {
        this.color = color;
        ResetCache();
    }

    public int GetPenSize()
    {
        return penSize;
    }

    public virtual void SetPenSize(int size)
    {
        penSize = size;
        ResetCache();
    }

    /// <summary>The background picture under the shape changed.</summary>
    public virtual void SetImage(Bitmap image)
    {
        ResetCache();
    }

    /// <summary>The strength of the shape's effect changed.</summary>
    public virtual void SetAmount(int amount)
    {
        ResetCache();
    }

    /// <summary>Drops whatever the shape has rendered ahead of drawing; called whenever it changes.</summary>
    protected virtual void ResetCache()
    {
        if (renderer != null)
            renderer.Invalidate();
    }

    // ---- points ----

    /// <summary>The named points of the shape (logical coordinates).</summary>
    public IDictionary<string, PointF> GetPoints()
    {
        return points;
    }

    /// <summary>Adds the named point, or moves it when it exists.</summary>
    protected void SetPoint(string name, PointF point)
    {
        if (!points.ContainsKey(name))
            pointOrder.Add(name);
        points[name] = point;
        ResetCache();
    }

    // ---- editing state ----

    public bool IsCompleted()
    {
        return !editing;
    }

    /// <summary>
    /// Ends the creation or any in-place editing of the shape. It returns whether the shape is worth
    /// keeping (IsLargeEnough); OnFinish runs once, when the creation ends.
    /// </summary>
    public virtual bool FinishEditing()
    {
        if (editing)
        {
            editing = false;
            OnFinish();
        }
        return IsLargeEnough();
    }

    /// <summary>Runs once when the shape has been created.</summary>
    public virtual void OnFinish()
    {
        imagePoint = pointOrder.Count > 0 ? points[pointOrder[pointOrder.Count - 1]] : imagePoint;
    }

    /// <summary>A new shape is kept when its points do not all fall on one spot.</summary>
    public virtual bool IsLargeEnough()
    {
        if (pointOrder.Count < 2)
            return true;
        PointF first = points[pointOrder[0]];
        foreach (string name in pointOrder)
            if (points[name] != first)
                return true;
        return false;
    }

    /// <summary>
    /// Puts the corners of a box in order after an edit. Points of most shapes have a direction
    /// (a line's start and end) and stay as drawn; box shapes override this.
    /// </summary>
    public virtual void NormalizeCorners()
    {
    }

    public bool IsInteractive()
    {
        return interactive;
    }

    /// <summary>Selects (true) or deselects the shape: a selected shape shows and answers its handles.</summary>
    public virtual void IsInteractive(bool value)
    {
        interactive = value;
    }

    /// <summary>Marks the shape as under the mouse; a highlighted shape shows its frame.</summary>
    public void SetHighlighted(bool value)
    {
        highlighted = value;
    }

    public bool IsHighlighted()
    {
        return highlighted;
    }

    // ---- mouse ----

    /// <summary>
    /// Whether the point is on the shape. It also remembers the point, so that a following DragTo
    /// moves the shape by the distance from here.
    /// </summary>
    public bool HitTest(PointF point)
    {
        imagePoint = point;
        return ContainsPoint(point) || IntersectsPoint(point);
    }

    /// <summary>Whether the point lies on the body of the shape.</summary>
    public abstract bool ContainsPoint(PointF point);

    /// <summary>Whether the point touches a part of the shape outside its body.</summary>
    public virtual bool IntersectsPoint(PointF point)
    {
        return false;
    }

    /// <summary>
    /// While the shape is created, moves its end to the point (MoveEnd); afterwards moves the whole
    /// shape. Returns true when the canvas need not be repainted.
    /// </summary>
    public virtual bool DragTo(PointF point)
    {
        if (editing)
            return MoveEnd(point);
        ImageScroll(point);
        return false;
    }

    /// <summary>Sets the end of a shape being created; by default the last point follows the mouse.</summary>
    public virtual bool MoveEnd(PointF point)
    {
        if (pointOrder.Count > 0)
            DragHandle(pointOrder[pointOrder.Count - 1], point);
        return false;
    }

    /// <summary>Moves the shape by the distance from imagePoint to the point, which becomes the new imagePoint.</summary>
    public virtual void ImageScroll(PointF point)
    {
        float dx = point.X - imagePoint.X;
        float dy = point.Y - imagePoint.Y;
        foreach (string name in pointOrder.ToArray())
            SetPoint(name, new PointF(points[name].X + dx, points[name].Y + dy));
        imagePoint = point;
    }

    /// <summary>Moves one named point (a handle) to the given point.</summary>
    public virtual void DragHandle(string handle, PointF point)
    {
        SetPoint(handle, point);
    }

    /// <summary>The handle of a selected shape within grab distance of the point, or null.</summary>
    public string GetHandleAt(PointF point)
    {
        if (!interactive)
            return null;
        float reach = GetGrabDistance() / 2f / view.GetView().GetZoomFactor();
        for (int i = pointOrder.Count - 1; i >= 0; i--)
        {
            PointF p = points[pointOrder[i]];
            if (Math.Abs(p.X - point.X) <= reach && Math.Abs(p.Y - point.Y) <= reach)
                return pointOrder[i];
        }
        return null;
    }

    /// <summary>Shows the resize cursor over a handle and the normal one elsewhere.</summary>
    public void SetHandleCursor(string handle)
    {
        view.SetCanvasCursor(handle != null ? Cursors.SizeAll : Cursors.Default);
    }

    /// <summary>Double-click on the shape.</summary>
    public virtual void OnMouseDown(object sender, MouseEventArgs e)
    {
        if (tempPanel != null)
            OverlayForm.GetInstance().SetCustomPanel(tempPanel);
    }

    /// <summary>Size of a handle, in screen pixels.</summary>
    protected int GetGrabDistance()
    {
        return 10;
    }

    /// <summary>The bounds of the shape used for its hover frame.</summary>
    protected virtual RectangleF GetFrame()
    {
        if (pointOrder.Count == 0)
            return RectangleF.Empty;
        float minX = float.MaxValue, minY = float.MaxValue, maxX = float.MinValue, maxY = float.MinValue;
        foreach (PointF p in points.Values)
        {
            minX = Math.Min(minX, p.X);
            minY = Math.Min(minY, p.Y);
            maxX = Math.Max(maxX, p.X);
            maxY = Math.Max(maxY, p.Y);
        }
        RectangleF r = RectangleF.FromLTRB(minX, minY, maxX, maxY);
        r.Inflate(penSize / 2f, penSize / 2f);
        return r;
    }

    // ---- drawing ----

    public ShapeState GetRenderer()
    {
        if (renderer == null)
            renderer = CreateState();
        return renderer;
    }

    protected abstract ShapeState CreateState();

    // ---- saving ----

    /// <summary>
    /// Writes the shape as &lt;shape ctype color width ...&gt; with one &lt;point name x y/&gt; per
    /// point, then the subclass's attributes (WriteAttributes) and children (WriteContent).
    /// </summary>
    public void WriteTo(XmlTextWriter writer)
    {
        writer.WriteStartElement("shape");
        writer.WriteAttributeString("ctype", NodeFactory.GetTypeKey(this));
        writer.WriteAttributeString("color", color.ToArgb().ToString(CultureInfo.InvariantCulture));
        writer.WriteAttributeString("width", penSize.ToString(CultureInfo.InvariantCulture));
        WriteAttributes(writer);
        foreach (string name in pointOrder)
        {
            writer.WriteStartElement("point");
            writer.WriteAttributeString("name", name);
            writer.WriteAttributeString("x", points[name].X.ToString(CultureInfo.InvariantCulture));
            writer.WriteAttributeString("y", points[name].Y.ToString(CultureInfo.InvariantCulture));
            writer.WriteEndElement();
        }
        WriteContent(writer);
        writer.WriteEndElement();
    }

    /// <summary>Writes the subclass's settings as attributes of the shape element.</summary>
    protected virtual void WriteAttributes(XmlTextWriter writer)
    {
    }

    /// <summary>Writes the subclass's child elements.</summary>
    protected virtual void WriteContent(XmlTextWriter writer)
    {
    }

    // ---- geometry helpers ----

    /// <summary>The rectangle spanned by two corners in any order.</summary>
    public static RectangleF GetRectangle(PointF a, PointF b)
    {
        return RectangleF.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
    }

    /// <summary>Whether the point lies inside the ellipse with the given centre and radii.</summary>
    public static bool EllipseContains(PointF center, float radiusX, float radiusY, PointF point)
    {
        if (radiusX <= 0 || radiusY <= 0)
            return false;
        double dx = (point.X - center.X) / radiusX;
        double dy = (point.Y - center.Y) / radiusY;
        return dx * dx + dy * dy <= 1.0;
    }

    /// <summary>Whether the point lies inside the polygon (even-odd rule).</summary>
    public static bool IsPointInPolygon(PointF point, PointF[] polygon)
    {
        bool inside = false;
        for (int i = 0, j = polygon.Length - 1; i < polygon.Length; j = i++)
        {
            if ((polygon[i].Y > point.Y) != (polygon[j].Y > point.Y) &&
                point.X < (polygon[j].X - polygon[i].X) * (point.Y - polygon[i].Y) / (polygon[j].Y - polygon[i].Y) + polygon[i].X)
                inside = !inside;
        }
        return inside;
    }

    /// <summary>The distance between two points, rounded down to whole units.</summary>
    public static int GetDistance(PointF a, PointF b)
    {
        double dx = b.X - a.X;
        double dy = b.Y - a.Y;
        return (int)Math.Sqrt(dx * dx + dy * dy);
    }

    /// <summary>The squared distance between two points.</summary>
    protected static float Distance(PointF a, PointF b)
    {
        float dx = b.X - a.X;
        float dy = b.Y - a.Y;
        return dx * dx + dy * dy;
    }

    /// <summary>The direction from a to b, in radians (0 = along +X, clockwise on screen).</summary>
    public static double GetAngle(PointF a, PointF b)
    {
        return Math.Atan2(b.Y - a.Y, b.X - a.X);
    }

    /// <summary>Rotates the point about the centre by the angle in radians.</summary>
    public static PointF RotatePoint(PointF center, double angle, PointF point)
    {
        double cos = Math.Cos(angle);
        double sin = Math.Sin(angle);
        double dx = point.X - center.X;
        double dy = point.Y - center.Y;
        return new PointF((float)(center.X + dx * cos - dy * sin), (float)(center.Y + dx * sin + dy * cos));
    }

    /// <summary>The distance from the point to the segment a-b.</summary>
    protected static float SegmentDistance(PointF point, PointF a, PointF b)
    {
        float lengthSquared = Distance(a, b);
        if (lengthSquared == 0)
            return (float)Math.Sqrt(Distance(point, a));
        float t = ((point.X - a.X) * (b.X - a.X) + (point.Y - a.Y) * (b.Y - a.Y)) / lengthSquared;
        t = Math.Max(0, Math.Min(1, t));
        PointF nearest = new PointF(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y));
        return (float)Math.Sqrt(Distance(point, nearest));
    }

    /// <summary>
    /// Draws a shape. DrawShape paints the shape itself; Draw adds its drop shadow (when the
    /// options' OptionBox is checked and the state allows it) and, on screen, its hover frame and handles.
    /// </summary>
    public abstract class ShapeState
    {
        private const int ShadowOffset = 3;
        private readonly ShapeBase shape;
        private bool shadowPass;

        protected ShapeState(ShapeBase shape)
        {
            this.shape = shape;
        }

        /// <summary>Paints the shape; onScreen adds the hover frame and the handles of a selected shape.</summary>
        public void Draw(Graphics graphics, bool onScreen, BrushCache view)
        {
            SmoothingMode smoothing = graphics.SmoothingMode;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            OptionForm options = shape.tempPanel as OptionForm;
            if (CastsShadow() && options != null && options.OptionBox.Checked)
            {
                GraphicsState state = graphics.Save();
                graphics.TranslateTransform(ShadowOffset, ShadowOffset);
                shadowPass = true;
                DrawShape(graphics, view);
                shadowPass = false;
                graphics.Restore(state);
            }
            DrawShape(graphics, view);
            if (onScreen && showHandles && (shape.highlighted || shape.interactive))
                DrawDecorations(graphics, view);
            graphics.SmoothingMode = smoothing;
        }

        protected abstract void DrawShape(Graphics graphics, BrushCache view);

        /// <summary>Whether the OptionBox of an OptionForm means a drop shadow for this shape.</summary>
        protected virtual bool CastsShadow()
        {
            return true;
        }

        /// <summary>Drops what the state rendered ahead; the shape calls it whenever it changes.</summary>
        public virtual void Invalidate()
        {
        }

        /// <summary>The colour to paint with: the shape's colour, or the shadow's in the shadow pass.</summary>
        protected Color GetPaintColor()
        {
            return shadowPass ? Color.FromArgb(shape.GetColor().A / 3, Color.Black) : shape.GetColor();
        }

        /// <summary>The pen size in display pixels, at least one.</summary>
        protected float GetPaintWidth(BrushCache view)
        {
            return Math.Max(1f, shape.GetPenSize() * view.GetZoomFactor());
        }

        protected static PointF ToDisplay(PointF point, BrushCache view)
        {
            return view.ToDisplayPoint(point);
        }

        protected static PointF[] ToDisplay(PointF[] points, BrushCache view)
        {
            PointF[] result = new PointF[points.Length];
            for (int i = 0; i < points.Length; i++)
                result[i] = view.ToDisplayPoint(points[i]);
            return result;
        }

        private void DrawDecorations(Graphics graphics, BrushCache view)
        {
            RectangleF frame = shape.GetFrame();
            if (!frame.IsEmpty)
            {
                Rectangle r = ToScreenRectangle(frame.Location, new PointF(frame.Right, frame.Bottom), view);
                r.Inflate(2, 2);
                using (Pen pen = new Pen(Color.Gray))
                {
                    pen.DashStyle = DashStyle.Dot;
                    graphics.DrawRectangle(pen, r);
                }
            }
            if (!shape.interactive)
                return;
            int size = shape.GetGrabDistance();
            foreach (PointF p in shape.points.Values)
            {
                Point d = view.ToDisplayPoint(p);
                Rectangle handle = new Rectangle(d.X - size / 2, d.Y - size / 2, size, size);
                graphics.FillRectangle(Brushes.White, handle);
                graphics.DrawRectangle(Pens.Black, handle);
            }
        }

        /// <summary>The display rectangle spanned by two logical corners in any order.</summary>
        public static Rectangle ToScreenRectangle(PointF a, PointF b, BrushCache view)
        {
            Point p = view.ToDisplayPoint(a);
            Point q = view.ToDisplayPoint(b);
            return Rectangle.FromLTRB(Math.Min(p.X, q.X), Math.Min(p.Y, q.Y), Math.Max(p.X, q.X), Math.Max(p.Y, q.Y));
        }
    }
}

