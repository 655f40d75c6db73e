using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

internal sealed partial class BrushStroke : ShapeBase
{
    /// <summary>
    /// Every stamp placed so far, in placement order. Each Tile keeps its bounds and its rendered
    /// bitmap, and this list is what gets saved, hit-tested, rescaled and shifted on scroll.
    /// </summary>
    private readonly List<Tile> history;

    /// <summary>
    /// Location of the most recent stamp in the chain. MoveEnd measures from here to decide how
    /// many new stamps fit before the cursor.
    /// </summary>
    private PointF last_stamp;
    /// <summary>
    /// Pen size the current tile sizes were computed for. UpdateTiles scales by the ratio of the
    /// current pen size to this value, so it has to be refreshed after each rescale.
    /// </summary>
    private int last_width;

    /// <summary>
    /// Set only by the interactive constructor and cleared in OnFinish. While set, SetPenSize
    /// rescales the tiles already placed. The XML constructor leaves it false.
    /// </summary>
    private bool isNew;

    private ModeSelectorPanel stamppanel;

    /// <summary>
    /// Shared by all strokes; supplies the random stamp sizes and the position jitter.
    /// </summary>
    private static readonly Random random = new Random();

    /// <summary>
    /// Starts a stroke interactively. The first stamp's top-left corner sits at point; it is
    /// rendered to a bitmap, recorded in history and drawn onto the view straight away.
    /// </summary>
    public BrushStroke(IViewOptions stampedImage, Color color, int width, PointF point, OptionPanel panel) 
        : base(stampedImage, color, width, panel) 
    {
        history = new List<Tile>();
        isNew = true;

        stamppanel = (ModeSelectorPanel)panel;

        // Switching the radio choice re-renders every tile through OnRBClickHandler.
        stamppanel.AddChangedHandler(OnRBClickHandler);

        RectangleF rect = new RectangleF(point, GetStampImageSize());

        last_stamp = point;
        last_width = width;

        Tile stamp = new Tile(rect, TileState.Render(this, rect.Size, stampedImage.GetView()));
        history.Add(stamp);

        TileState.Render(stampedImage.GetView(), stamp, stampedImage.GetView());
    }

    /// <summary>
    /// Rebuilds a stroke from saved XML. The mode attribute selects a radio, then each selected
    /// child element restores one tile's bounds, and its bitmap is rendered again from the current
    /// view.
    /// </summary>
    public BrushStroke(IViewOptions stampedImage, XPathNavigator stamp_xml) 
        : base(stampedImage, stamp_xml, CreateOptions()) 
    {
        history = new List<Tile>();

        stamppanel = (ModeSelectorPanel)this.tempPanel;

        stamppanel.AddChangedHandler(OnRBClickHandler);

        // A missing attribute reads as an empty string, which fails the comparison and selects the
        // secondary mode.
        if (stamp_xml.GetAttribute(StringDecoder.Lookup(1450693447), string.Empty).Equals(StringDecoder.Lookup(1450693462)))
        {
            stamppanel.primaryRadio.Checked = true;
            stamppanel.secondaryRadio.Checked = false;
        }

        else
        {
            stamppanel.secondaryRadio.Checked = true;
            stamppanel.primaryRadio.Checked = false;
        }

        // Loaded tiles keep their saved sizes, so the rescaling baseline is the pen size restored
        // by the base constructor.
        last_width = GetPenSize();

        XPathNodeIterator iterator = stamp_xml.Clone().Select(StringDecoder.Lookup(1450693410));

        while (iterator.MoveNext())
        {
            // The four attribute names are the same ones WriteContent emits, so a saved stroke
            // loads back tile for tile.
            float X = float.Parse(iterator.Current.GetAttribute(StringDecoder.Lookup(1450672920), string.Empty));
            float Y = float.Parse(iterator.Current.GetAttribute(StringDecoder.Lookup(1450673880), string.Empty));
            float width = float.Parse(iterator.Current.GetAttribute(StringDecoder.Lookup(1450693428), string.Empty));
            float height = float.Parse(iterator.Current.GetAttribute(StringDecoder.Lookup(1450693436), string.Empty));

            RectangleF rect = new RectangleF(x: X, y: Y, width: width, height: height);
            history.Add(new Tile(rect, TileState.Render(this, rect.Size, stampedImage.GetView())));
        }
    }

    private int GetStampWidth()
    {
        // Spacing between stamps along a stroke: twice the pen size, but never below 8. Pen 3
        // gives 8; pen 10 gives 20.
        return Math.Max(2 * GetPenSize(), 8);
    }

    private Bitmap GetStampImage()
    {
        if (stamppanel.primaryRadio.Checked)
            return AppIcons.Stamp1();

        else if (stamppanel.secondaryRadio.Checked)
            return AppIcons.Stamp2();

        else
            return null;
    }

    private Size GetStampImageSize()
    {
        // The upper bound of Random.Next is exclusive. With pen 10 the width is 20, so sizes fall
        // in 10..39. With pen 1 the width is 8, giving 4..15, and the floor of 4 applies only when
        // the lower bound drops below it.
        int size = Math.Max(4, random.Next(GetStampWidth() / 2, GetStampWidth() * 2));
        return new Size(size, size);
    }

    public override string GetDisplayName()
    {
        return StringDecoder.Lookup(1450683635);
    }

    public static string GetDefaultName()
    {
        return StringDecoder.Lookup(1450683594);
    }

    protected override void WriteAttributes(XmlTextWriter op_xml)
    {
        // Any state other than primary checked is saved as the secondary value.
        op_xml.WriteAttributeString(StringDecoder.Lookup(1450693447), stamppanel.primaryRadio.Checked ? StringDecoder.Lookup(1450693462) : StringDecoder.Lookup(1450693380));
    }

    protected override void WriteContent(XmlTextWriter op_xml)
    {
        op_xml.WriteStartElement(StringDecoder.Lookup(1450693391));

        foreach (var point in history)
        {
            op_xml.WriteStartElement(StringDecoder.Lookup(1450693404));

            op_xml.WriteAttributeString(StringDecoder.Lookup(1450672920), point.Bounds.X.ToString());
            op_xml.WriteAttributeString(StringDecoder.Lookup(1450673880), point.Bounds.Y.ToString());
            op_xml.WriteAttributeString(StringDecoder.Lookup(1450693428), point.Bounds.Width.ToString());
            op_xml.WriteAttributeString(StringDecoder.Lookup(1450693436), point.Bounds.Height.ToString());

            op_xml.WriteEndElement();
        }

        op_xml.WriteEndElement();
    }

    /// <summary>
    /// Re-renders all tiles for the newly chosen mode and refreshes the surface.
    /// </summary>
    private void OnRBClickHandler(object sender, EventArgs e)
    {
        UpdateTiles();
        SurfaceInvalidator.Refresh();
    }

    public static OptionPanel CreateOptions()
    {
        return new ModeSelectorPanel();
    }

    public override void OnFinish()
    {
        isNew = false;
        base.OnFinish();
    }

    /// <summary>
    /// Resizes each tile by GetPenSize()/last_width and renders a fresh bitmap. The location is
    /// untouched, so tiles grow from their top-left corner. A 16x16 tile made at width 4 becomes
    /// 32x32 once the pen size is 8.
    /// </summary>
    private void UpdateTiles()
    {
        foreach (Tile tile in history)
        {
            RectangleF rect = tile.Bounds;
            rect.Width = tile.Bounds.Width * GetPenSize() / last_width;
            rect.Height = tile.Bounds.Height * GetPenSize() / last_width;

            tile.Bounds = rect;
            tile.Image = TileState.Render(this, rect.Size, SurfaceInvalidator.Refresh());
        }
    }

    public override void SetPenSize(int width)
    {
        base.SetPenSize(width);
        // Outside these states the baseline is not updated, so a later qualifying change scales
        // from the older width.
        if (IsCompleted() || isNew)
        {
            UpdateTiles();
            // Must come after UpdateTiles, which reads the old baseline to compute the ratio.
            last_width = width;
        }
    }

    /// <summary>
    /// For each tile, shifts point back by half the tile's size and measures how far that lands
    /// from the tile's top-left corner. The point is a hit if this distance is within a quarter of
    /// the tile's area; for an 8x8 tile the limit is 16.
    /// </summary>
    public override bool ContainsPoint(PointF point)
    {
        PointF p_TopLeft;

        foreach (var stamp in history)
        {
            p_TopLeft = new PointF(point.X - stamp.Bounds.Width / 2f, point.Y - stamp.Bounds.Height / 2f);

            if (Distance(p_TopLeft, stamp.Bounds.Location) <= (stamp.Bounds.Width * stamp.Bounds.Height / 4.0f))
                return true;
        }

        return false;
    }

    /// <summary>
    /// Places stamps every GetStampWidth() units along the direction from last_stamp toward point.
    /// Each of x and y gets its own jitter of -8 to 7 units. If the distance is 50 and the width is
    /// 20, two stamps land near 20 and 40, and the remaining 10 carry over to the next move. The
    /// method returns true whatever happens.
    /// </summary>
    public override bool MoveEnd(PointF point)
    {
        double distance = GetDistance(last_stamp, point);
        int dots_number = (int)(distance / GetStampWidth());

        if (dots_number > 0)
        {
            double angle = GetAngle(last_stamp, point);
            PointF current_point = last_stamp;

            Bitmap stamp_image = GetStampImage();

            for (int i = 1; i <= dots_number; i++)
            {
                // Uses the offset from last_stamp rather than current_point, so the stamp spacing
                // doesn't compound the jitter.
                float x = last_stamp.X + (float)Math.Cos(angle) * (GetStampWidth() * i + random.Next(-8, 8));
                float y = last_stamp.Y + (float)Math.Sin(angle) * (GetStampWidth() * i + random.Next(-8, 8));

                PointF point1 = new PointF(x, y);
                RectangleF rect = new RectangleF(point1, GetStampImageSize());

                Tile stamp = new Tile(rect, TileState.Render(this, rect.Size, SurfaceInvalidator.Refresh()));

                history.Add(stamp);
                TileState.Render(SurfaceInvalidator.Refresh(), stamp, SurfaceInvalidator.Refresh());

                current_point = point1;
            }

            stamp_image.Dispose();
            // Advances to the last placed stamp rather than to point, so a distance shorter than
            // one interval is kept for the next move.
            last_stamp = current_point;
        }

        return true;
    }

    /// <summary>
    /// Replaces each tile with one moved by offset minus imagePoint. It reuses the existing bitmap,
    /// and then the base class handles the rest of the scroll.
    /// </summary>
    public override void ImageScroll(PointF offset)
    {
        List<Tile> new_srtImages = new List<Tile>();

        using (List<Tile>.Enumerator enumerator = history.GetEnumerator())
        {
            while (enumerator.MoveNext())
                new_srtImages.Add(enumerator.Current);
        }

        // The list is cleared only after its contents are copied, so the rebuild below still has
        // the old bounds.
        history.Clear();

        foreach (Tile stamp in new_srtImages)
            history.Add(new Tile(new RectangleF(new PointF(
                stamp.Bounds.Location.X + offset.X - imagePoint.X,
                stamp.Bounds.Location.Y + offset.Y - imagePoint.Y), 
                stamp.Bounds.Size), stamp.Image));

        base.ImageScroll(offset);
    }

    protected override ShapeBase.ShapeState CreateState()
    {
        return new TileState(this);
    }

    /// <summary>
    /// A placed stamp. Its fields are public and mutable so that UpdateTiles can resize and
    /// re-render it in place.
    /// </summary>
    public sealed class Tile
    {
        public RectangleF Bounds;
        public Bitmap Image;

        public Tile(RectangleF rect, Bitmap image)
        {
            this.Bounds = rect;
            this.Image = image;
        }
    }

    private sealed partial class ModeSelectorPanel : OptionPanel
    {
        public readonly RadioButton primaryRadio;
        public readonly RadioButton secondaryRadio;

        /// <summary>
        /// Builds two button-style radios that pick the stamp mode. The initial choice comes from a
        /// stored setting, and the default of 1 selects primary.
        /// </summary>
        public ModeSelectorPanel()
        {
            this.primaryRadio = new RadioButton();
            this.secondaryRadio = new RadioButton();

            this.secondaryRadio.Click += this.RB_Click;
            this.primaryRadio.Click += this.RB_Click;

            bool stamp1 = this.ReadSetting(StringDecoder.Lookup(1450683403), 1) == 1;

            if (stamp1)
                this.primaryRadio.Checked = true;
            else
                this.secondaryRadio.Checked = true;

            GroupBox groupBox = new GroupBox();

            // Layout stays suspended while the controls are positioned and added, then resumes
            // once at the end.
            groupBox.SuspendLayout();
            this.SuspendLayout();

            #region primaryRadio

            this.primaryRadio.AutoSize = true;
            this.primaryRadio.Location = new Point(50, 32);
            this.primaryRadio.TabStop = false;
            this.primaryRadio.Appearance = Appearance.Button;
            this.primaryRadio.FlatStyle = FlatStyle.Flat;
            this.primaryRadio.FlatAppearance.BorderSize = 0;
            this.primaryRadio.FlatAppearance.CheckedBackColor = SystemColors.ControlDark;
            this.primaryRadio.Padding = new Padding(6);
            this.primaryRadio.Image = AppIcons.Stamp1Button();

            #endregion

            #region secondaryRadio

            this.secondaryRadio.AutoSize = true;
            this.secondaryRadio.Location = new Point(50, 92);
            this.secondaryRadio.TabStop = false;
            this.secondaryRadio.Appearance = Appearance.Button;
            this.secondaryRadio.FlatStyle = FlatStyle.Flat;
            this.secondaryRadio.FlatAppearance.BorderSize = 0;
            this.secondaryRadio.FlatAppearance.CheckedBackColor = SystemColors.ControlDark;
            this.secondaryRadio.Padding = new Padding(6);
            this.secondaryRadio.Image = AppIcons.Stamp2Button();

            #endregion

            #region groupBox

            groupBox.Controls.Add(this.secondaryRadio);
            groupBox.Controls.Add(this.primaryRadio);
            groupBox.Dock = DockStyle.Top;
            groupBox.AutoSize = true;
            groupBox.Location = new Point(0, 0);
            groupBox.TabStop = false;
            groupBox.Text = StringDecoder.Lookup(1450683423);

            #endregion

            this.Padding = new Padding(12);
            this.Controls.Add(groupBox);

            groupBox.ResumeLayout(false);
            groupBox.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    public sealed partial class TileState : ShapeBase.ShapeState
    {
        private readonly BrushStroke owner;
        private BrushCache cache;

        /// <summary>
        /// Keeps the stroke as a typed back-reference alongside what the base state receives.
        /// </summary>
        public TileState(BrushStroke stroke)
            : base(stroke)
        {
            owner = stroke;
        }
    }
}
