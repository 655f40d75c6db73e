/*
 * Models a rectangular crop region as two corner points, POINT_A and POINT_B. The region starts as
 * the whole background bitmap, centred on the origin. ContainsPoint marks which edge lines the
 * pointer is near, and the next DragTo call uses those marks to move a single edge. When no edge
 * is near, DragTo starts a new rectangle from the pointer instead. NormalizeCorners ends a drag
 * and reorders the coordinates so POINT_A holds the minimum values. Each move passes through
 * GetControlPoint, which enforces the aspect ratio chosen in the ConstraintHost panel, and
 * RegionMemento draws the result.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

internal sealed class CropRegion : ShapeBase
{
    /// <summary>
    /// Supplies the aspect-ratio choice through its constraintView; while it is null,
    /// GetControlPoint returns points unchanged.
    /// </summary>
    private ConstraintHost m_constraintHost;

    /// <summary>
    /// Set by ContainsPoint and read by the next DragTo; left and top refer to POINT_A, right and
    /// bottom to POINT_B.
    /// </summary>
    private bool m_hitLeft = false;
    private bool m_hitRight = false;
    private bool m_hitBottom = false;
    private bool m_hitTop = false;
    /// <summary>
    /// True after DragTo has started a fresh rectangle; later DragTo calls then stretch only
    /// POINT_B until NormalizeCorners clears it.
    /// </summary>
    private bool m_drag = false;

    private static string POINT_A
    {
        get { return StringDecoder.Lookup(1450685157); }
    }

    private static string POINT_B
    {
        get { return StringDecoder.Lookup(1450685169); }
    }

    /// <summary>
    /// Centres the region on the bitmap with integer halving: an 800x600 bitmap gives A(-400,-300)
    /// and B(400,300).
    /// </summary>
    public CropRegion(IViewOptions view, bool constrain, OptionPanel optionPanel) : base(view, Color.Black, 20, optionPanel)
    {
        System.Drawing.Size size = view.GetBackgroundBitmap().Size;
        int width = size.Width;
        int height = size.Height;
        this.SetPoint(POINT_A, new PointF(-width / 2, -height / 2));
        this.SetPoint(POINT_B, new PointF(width / 2, height / 2));
        this.IsInteractive(constrain);
        // A direct cast, so a panel that is not a ConstraintHost throws InvalidCastException; it
        // also replaces the host that IsInteractive just looked up.
        m_constraintHost = (ConstraintHost)optionPanel;
    }

    /// <summary>
    /// The base reads the shape from XML and is handed a fresh host from CreateHost; the `as` cast
    /// leaves the field null if tempPanel is of another type.
    /// </summary>
    public CropRegion(IViewOptions view, XPathNavigator nav, bool constrain) : base(view, nav, CreateHost())
    {
        m_constraintHost = this.tempPanel as ConstraintHost;
        this.IsInteractive(constrain);
    }

    public static string DefaultKey = StringDecoder.Lookup(1450691921);

    protected override void WriteAttributes(XmlTextWriter xmlWrite)
    {
    }

    protected override void WriteContent(XmlTextWriter xmlWrite)
    {
    }

    public override void IsInteractive(bool value)
    {
        {
            base.IsInteractive(value);
            // Each call fetches the overlay's current custom panel, so the host set by a
            // constructor is replaced here, or nulled if that panel is another type.
            m_constraintHost = OverlayForm.GetInstance().GetCustomPanel() as ConstraintHost;

            if (m_constraintHost == null)
            {
                return;
            }

            if (value)
            {
                // While interactive, a change of constraint type reshapes the region at once
                // through OnConstraintChanged.
                m_constraintHost.constraintView.AddConstraintChangedHandler(new EventHandler(OnConstraintChanged));
            }
            else
            {
                m_constraintHost.constraintView.RemoveConstraintChangedHandler(new EventHandler(OnConstraintChanged));
            }
        }
    }

    private void OnConstraintChanged(object sender, EventArgs e)
    {
        // Re-applies the current ratio to POINT_B with POINT_A held fixed; a null heightAdjust
        // lets GetControlPoint pick which axis to change.
        PointF adjustedPoint = GetControlPoint(POINT_B, GetPoints()[POINT_B], null);
        SetPoint(POINT_B, adjustedPoint);
        View.RefreshCanvas();
    }

    protected override ShapeBase.ShapeState CreateState()
    {
        return new RegionMemento(this);
    }

    public override string GetDisplayName()
    {
        return StringDecoder.Lookup(1450691964);
    }

    /// <summary>
    /// Distances are model units scaled by zoom, so the grab threshold is in screen pixels: zoom 2
    /// with grab distance 20 accepts points within 5 model units. Only one coordinate is compared,
    /// so a hit counts anywhere along an edge's full line, and the method returns true for every
    /// point.
    /// </summary>
    public override bool ContainsPoint(PointF tlPos)
    {
        float scale = View.GetView().GetZoomFactor();

        PointF pA = GetPoints()[POINT_A];
        PointF pB = GetPoints()[POINT_B];

        m_hitLeft = ((scale * Math.Abs(tlPos.X - pA.X)) <= GetGrabDistance() / 2);
        m_hitTop = ((scale * Math.Abs(tlPos.Y - pA.Y)) <= GetGrabDistance() / 2);

        m_hitRight = ((scale * Math.Abs(tlPos.X - pB.X)) <= GetGrabDistance() / 2);
        m_hitBottom = ((scale * Math.Abs(tlPos.Y - pB.Y)) <= GetGrabDistance() / 2);

        Cursor cursor = Cursors.Default;

        if (m_hitLeft || m_hitRight)
        {
            cursor = Cursors.SizeWE;
        }

        // Near a corner both axes match, and this later check makes SizeNS win.
        if (m_hitTop || m_hitBottom)
        {
            cursor = Cursors.SizeNS;
        }

        View.SetCanvasCursor(cursor);

        return true;
    }

    /// <summary>
    /// Priority is m_drag, then left, right, top and bottom; Min and Max stop a moved edge from
    /// crossing the opposite one. Returns false in every case.
    /// </summary>
    public override bool DragTo(PointF tlPos)
    {
        if (this.IsInteractive())
        {
            PointF lastA = GetPoints()[POINT_A];
            PointF lastB = GetPoints()[POINT_B];

            if (m_drag)
            {
                // Drag the point and constrain if specified.
                SetPoint(POINT_B, GetControlPoint(POINT_B, tlPos, null));
            }
            else if (m_hitLeft)
            {
                // With B.X at 300, dragging the left edge to X 350 leaves A.X at 300, a zero-width
                // region.
                PointF adjusted = new PointF(Math.Min(lastB.X, tlPos.X), lastA.Y);
                // Constrain width adjustment (i.e. pass false for heightAdjust) if specified.
                SetPoint(POINT_A, GetControlPoint(POINT_A, adjusted, false));
            }
            else if (m_hitRight)
            {
                PointF adjusted = new PointF(Math.Max(lastA.X, tlPos.X), lastB.Y);
                // Constrain width adjustment (i.e. pass false for heightAdjust) if specified.
                SetPoint(POINT_B, GetControlPoint(POINT_B, adjusted, false));
            }
            else if (m_hitTop)
            {
                PointF adjusted = new PointF(lastA.X, Math.Min(lastB.Y, tlPos.Y));
                // Constrain height adjustment (i.e. pass true for heightAdjust) if specified.
                SetPoint(POINT_A, GetControlPoint(POINT_A, adjusted, true));
            }
            else if (m_hitBottom)
            {
                PointF adjusted = new PointF(lastB.X, Math.Max(lastA.Y, tlPos.Y));
                // Constrain height adjustment (i.e. pass true for heightAdjust) if specified.
                SetPoint(POINT_B, GetControlPoint(POINT_B, adjusted, true));
            }
            else
            {
                // Collapses both corners onto the press point so the following calls stretch
                // POINT_B out from there.
                SetPoint(POINT_A, tlPos);
                SetPoint(POINT_B, tlPos);
                m_drag = true;
            }
        }

        return false;
    }

    /// <summary>
    /// X and Y are swapped independently: A(50,10) with B(20,40) becomes A(20,10) with B(50,40).
    /// </summary>
    public override void NormalizeCorners()
    {
        m_drag = false;

        PointF pA = GetPoints()[POINT_A];

        if (pA.X > GetPoints()[POINT_B].X)
        {
            // The old A.X is kept first because the next line overwrites it.
            float swapX = GetPoints()[POINT_A].X;
            SetPoint(POINT_A, new PointF(GetPoints()[POINT_B].X, GetPoints()[POINT_A].Y));
            SetPoint(POINT_B, new PointF(swapX, GetPoints()[POINT_B].Y));
        }

        if (GetPoints()[POINT_A].Y > GetPoints()[POINT_B].Y)
        {
            float swapY = GetPoints()[POINT_A].Y;
            SetPoint(POINT_A, new PointF(GetPoints()[POINT_A].X, GetPoints()[POINT_B].Y));
            SetPoint(POINT_B, new PointF(GetPoints()[POINT_B].X, swapY));
        }
    }

    /// <summary>
    /// Resets to the same bitmap-centred rectangle the first constructor builds.
    /// </summary>
    public void CenterOnImage()
    {
        System.Drawing.Size sz = View.GetBackgroundBitmap().Size;
        int width = sz.Width / 2;
        int height = sz.Height / 2;

        SetPoint(POINT_A, new PointF(-width, -height));
        SetPoint(POINT_B, new PointF(width, height));
    }

    public RectangleF GetBounds()
    {
        return GetRectangle(GetPoints()[POINT_A], GetPoints()[POINT_B]);
    }

    public void SetBounds(RectangleF bounds)
    {
        // Writes the corners directly, so no ratio constraint is applied.
        SetPoint(POINT_A, bounds.Location);
        SetPoint(POINT_B, new PointF(bounds.Right, bounds.Bottom));
    }

    /// <summary>
    /// Largest absolute coordinate per axis, i.e. the half-size of the smallest origin-centred box
    /// holding the region: A(-300,-50) with B(100,200) gives (300,200).
    /// </summary>
    public PointF GetExtent()
    {
        return new PointF(Math.Max(Math.Abs(GetPoints()[POINT_A].X), Math.Abs(GetPoints()[POINT_B].X)),
            Math.Max(Math.Abs(GetPoints()[POINT_A].Y), Math.Abs(GetPoints()[POINT_B].Y)));
    }

    public static string GetDefaultKey()
    {
        return DefaultKey;
    }

    public static OptionPanel CreateHost()
    {
        return new ConstraintHost();
    }

    /// <summary>
    /// The anchor is the opposite corner, which stays fixed. ratio is width over height, and
    /// heightAdjust chooses which axis is derived (null lets the drag's shape decide).
    /// </summary>
    private PointF GetControlPoint(string pointName, PointF unadjustedPt, bool? heightAdjust)
    {
        PointF unadjPoint = pointName.Equals(POINT_B) ? GetPoints()[POINT_A] : GetPoints()[POINT_B];
        float ratio = 1.0f;

        if (m_constraintHost == null)
        {
            return unadjustedPt;
        }

        ConstraintView.ConstraintType constraintId = m_constraintHost.constraintView.GetConstraintType();

        switch (constraintId)
        {
            case ConstraintView.ConstraintType.CONSTRAIN_NONE:
                return unadjustedPt;

            case ConstraintView.ConstraintType.CONSTRAIN_CUSTOM:
                // Use the custom loaded by the user.
                Size size = m_constraintHost.constraintView.GetConstrainedSize();
                ratio = (float)size.Width / (float)size.Height;
                break;

            case ConstraintView.ConstraintType.CONSTRAIN_4x3:
                ratio = 4.0f / 3.0f;
                break;

            case ConstraintView.ConstraintType.CONSTRAIN_16x9:
                ratio = 16.0f / 9.0f;
                break;

            // Any type without a case keeps ratio 1, a square.
            default:
                break;
        }

        float xDist = Math.Abs(unadjustedPt.X - unadjPoint.X);
        // The tiny offset keeps a zero height from making the division below infinite or NaN.
        float yDist = Math.Abs(unadjustedPt.Y - unadjPoint.Y) + 1e-8f;

        // The drag's own width-to-height ratio, compared with the required one in the
        // null-heightAdjust branch.
        float maxConstraint = xDist / yDist;
        float x = unadjustedPt.X;
        float y = unadjustedPt.Y;

        // Sign keeps the derived side on the same side of the anchor; if that coordinate equals
        // the anchor's, Sign is 0 and the derived side has zero length. At 16:9, anchor (0,0) and
        // width edge at X 160, y becomes 90.
        if (heightAdjust != null)
        {
            if (!heightAdjust.Value)
            {
                // Width is being adjusted, so calculate the new height to constrain as such.
                y = unadjPoint.Y + (Math.Sign(unadjustedPt.Y - unadjPoint.Y) * (Math.Abs(x - unadjPoint.X) / ratio));
            }
            else // HeightAdjust.
            {
                // Height is being adjusted, so calculate the new width to constrain as such.
                x = unadjPoint.X + (Math.Sign(unadjustedPt.X - unadjPoint.X) * (Math.Abs(y - unadjPoint.Y) * ratio));
            }
        }
        else
        {
            // The shorter axis grows to fit: at 4:3 with anchor (0,0) and point (400,100),
            // maxConstraint is 4, so y becomes 300.
            if (ratio < maxConstraint) // Then have to constrain the y value.
            {
                y = unadjPoint.Y + (Math.Sign(unadjustedPt.Y - unadjPoint.Y) * (Math.Abs(x - unadjPoint.X) / ratio));
            }
            else
            {
                x = unadjPoint.X + (Math.Sign(unadjustedPt.X - unadjPoint.X) * (Math.Abs(y - unadjPoint.Y) * ratio));
            }
        }

        return new PointF(x, y);
    }

    #region ConstraintHost
    /// <summary>
    /// An option panel filled by a single docked ConstraintView; layout is suspended while the
    /// child is added.
    /// </summary>
    public sealed class ConstraintHost : OptionPanel
    {
        internal readonly ConstraintView constraintView;

        public ConstraintHost()
        {
            SuspendLayout();
            ConstraintView control = new ConstraintView();
            control.Dock = DockStyle.Fill;
            this.constraintView = control;
            Controls.Add(this.constraintView);
            ResumeLayout();
        }
    }

    /// <summary>
    /// Holds the live region, so drawing always reflects its current corners.
    /// </summary>
    public sealed class RegionMemento : ShapeBase.ShapeState
    {
        private readonly CropRegion m_region;

        public RegionMemento(CropRegion region) : base(region)
        {
            m_region = region;
        }

        /// <summary>Shades everything outside the crop rectangle and frames it; with the crop tool on, marks its edges.</summary>
        protected override void DrawShape(Graphics graphics, BrushCache view)
        {
            Rectangle crop = ToScreenRectangle(m_region.GetPoints()[POINT_A], m_region.GetPoints()[POINT_B], view);
            // The huge rectangle stands in for everything around the crop; excluding the crop
            // shades only the outside, at alpha 96.
            using (Region outside = new Region(new Rectangle(-100000, -100000, 200000, 200000)))
            using (Brush shade = new SolidBrush(Color.FromArgb(96, Color.Black)))
            {
                outside.Exclude(crop);
                graphics.FillRegion(shade, outside);
            }
            // Dashed frame, white while interactive and gray otherwise.
            using (Pen pen = new Pen(m_region.IsInteractive() ? Color.White : Color.Gray))
            {
                pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                graphics.DrawRectangle(pen, crop);
            }
            if (!m_region.IsInteractive())
                return;
            // Square grips of the grab-distance size, centred on each edge's midpoint, matching
            // the edges that ContainsPoint detects.
            int size = m_region.GetGrabDistance();
            Point[] grips = new Point[] {
                new Point(crop.Left, crop.Top + crop.Height / 2), new Point(crop.Right, crop.Top + crop.Height / 2),
                new Point(crop.Left + crop.Width / 2, crop.Top), new Point(crop.Left + crop.Width / 2, crop.Bottom) };
            foreach (Point grip in grips)
            {
                Rectangle r = new Rectangle(grip.X - size / 2, grip.Y - size / 2, size, size);
                graphics.FillRectangle(Brushes.White, r);
                graphics.DrawRectangle(Pens.Black, r);
            }
        }

        /// <summary>
        /// The overlay draws no shadow.
        /// </summary>
        protected override bool CastsShadow()
        {
            return false;
        }
    }
    #endregion
}
