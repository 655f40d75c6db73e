/*
 * Defines a circular magnifier markup shape and its options panel. Each shape owns a
 * ZoomOptionsPanel whose track-bar value sets the magnification. A change fires UpdateSpotLight,
 * which drops the cached image through UpdateShape and asks the parent view to redraw.
 * CreateSpotBitmap renders the shape as an ellipse filled with the spot color, then the magnified
 * part of the input image clipped to that ellipse, then an overlay bitmap on top. The zoom value
 * and the checkbox state are saved as XML attributes and read back by the XPathNavigator
 * constructor.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

sealed partial class CircleZoomElement : LinkShape
{
    private Bitmap image;
    private Bitmap spotLightImage;
    private readonly ZoomOptionsPanel spotLightOptions;

    public CircleZoomElement(IViewOptions parent, Color color, int width, PointF location, OptionPanel settings)
        : base(parent, color, width, location, true, settings)
    {
        image = null;

        spotLightOptions = (ZoomOptionsPanel) settings;
        // This subscription is what links a panel change to redrawing this shape.
        spotLightOptions.AddChangedHandler(new EventHandler<EventArgs>(UpdateSpotLight));
    }

    public CircleZoomElement(IViewOptions parent, XPathNavigator navigator)
        : base(parent, navigator, CreateOptions2(), true)
    {
        spotLightOptions = (ZoomOptionsPanel) tempPanel;
        // Attribute names must match those written by WriteXmlAttributes. GetAttribute returns an
        // empty string for a missing attribute, so int.Parse and bool.Parse throw in that case.
        spotLightOptions.ZoomTrack.Value = int.Parse(navigator.GetAttribute("spotLightScale", string.Empty));
        spotLightOptions.OptionBox.Checked = bool.Parse(navigator.GetAttribute("useShapeColor", string.Empty));
        spotLightOptions.AddChangedHandler(new EventHandler<EventArgs>(UpdateSpotLight));
    }

    public static OptionPanel CreateOptions2()
    {
        return new ZoomOptionsPanel();
    }

    protected override ShapeBase.ShapeState CreateState()
    {
        return new ZoomElementHandle(this);
    }

    protected override void WriteAttributes(XmlTextWriter writer)
    {
        writer.WriteAttributeString("useShapeColor", spotLightOptions.OptionBox.Checked.ToString());
        writer.WriteAttributeString("spotLightScale", spotLightOptions.ZoomTrack.Value.ToString());
    }

    private void UpdateSpotLight(object sender, EventArgs e)
    {
        ResetCache();
        View.RefreshCanvas();
    }

    private Bitmap CreateSpotBitmap(RectangleF rect, Image inputImage)
    {
        // Size is rounded to the nearest pixel and forced to at least 1; for example, 10.4 by 0.3
        // gives a 10 by 1 bitmap.
        var w = (int) (rect.Width + 0.5);
        var h = (int) (rect.Height + 0.5);
        if (w < 1) w = 1;
        if (h < 1) h = 1;

        var result = new Bitmap(w, h);
        Bitmap spot = AppIcons.GetBitmap34();
        
        Graphics graphics = Graphics.FromImage(result);

        var path = new GraphicsPath();
        path.AddEllipse(0, 0, rect.Width, rect.Height);
        graphics.SetClip(path);

        graphics.InterpolationMode = InterpolationMode.Bilinear;

        // The three points are the destination's upper-left, upper-right and lower-left corners,
        // so each DrawImage below fills the whole bitmap.
        var pts = new PointF[3];
        pts[0].X = 0;
        pts[0].Y = 0;
        pts[1].X = rect.Width;
        pts[1].Y = 0;
        pts[2].X = 0;
        pts[2].Y = rect.Height;

        // The track value is a percentage: 200 gives scale 2.0, and 100 draws at original size.
        double scale = spotLightOptions.ZoomTrack.Value/100.0;

        Brush b = new SolidBrush(spotLightOptions.ColorSpot);
        graphics.FillEllipse(b, 0, 0, rect.Width, rect.Height);
        b.Dispose();

        if (inputImage != null)
        {
            var pt = rect.Location;
            pt.X += rect.Width/2 + (inputImage.Width/2);
            pt.Y += rect.Height/2 + (inputImage.Height/2);
            // The source rectangle is centred on pt and is the shape size divided by scale. For
            // example, a 100 by 60 shape at scale 2 samples a 50 by 30 region (sizes truncated to
            // whole pixels), which DrawImage stretches to fill the ellipse.
            var source = new RectangleF(
                pt.X - (float)(rect.Width / (2 * scale)),
                pt.Y - (float)(rect.Height / (2 * scale)),
                (int)(rect.Width / scale),
                (int)(rect.Height / scale));
            graphics.DrawImage(inputImage, pts, source, GraphicsUnit.Pixel);
        }

        // Drawn last so the overlay sits on top of both the fill and the magnified image.
        graphics.DrawImage(spot, pts);
        path.Dispose();
        spot.Dispose();
        graphics.Dispose();
        return result;
    }

    public override string GetDisplayName()
    {
        return "SpotLight";
    }

    public static string GetKey()
    {
        return "SpotLight";
    }

    protected override void ResetCache()
    {
        // The cached image is only discarded here; when nothing is cached there is nothing to do.
        if (image == null)
        {
            return;
        }
        image.Dispose();
        image = null;
    }

    private sealed partial class ZoomOptionsPanel : OptionForm
    {
        public readonly TrackBar ZoomTrack;
        private static int defaultZoom;

        /// <summary>
        /// Runs once per process. Every panel starts at the shared defaultZoom, and
        /// OnDefaultZoomChanged is registered for the settings' count change.
        /// </summary>
        static ZoomOptionsPanel()
        {
            defaultZoom = SettingsForm.GetInstance().GetCount();
            SettingsForm.AddCountChanged(new EventHandler<SettingsForm.ValueEventArgs<int>>(OnDefaultZoomChanged));
        }

        public ZoomOptionsPanel()
        {
            ZoomTrack = new TrackBar
            {
                Minimum = Defaults.DefaultGridSize,
                Maximum = Defaults.MaximumSize,
                Value = defaultZoom,
                TickStyle = TickStyle.None
            };
            SuspendLayout();
            ZoomTrack.Dock = DockStyle.Top;
            ZoomTrack.TabStop = false;
            ZoomTrack.ValueChanged += new EventHandler(OnZoomChanged);
            Padding = new Padding(12);
            Controls.Add(ZoomTrack);
            var label = new Label
            {
                Text = "Zoom",
                Dock = DockStyle.Top,
                TextAlign = ContentAlignment.MiddleCenter
            };
            // Top docking is applied starting from the last-added control, so this label ends up
            // above the track bar.
            Controls.Add(label);
            ResumeLayout(false);
        }
    }

    public sealed class ZoomElementHandle : LinkShape.LinkState
    {
        private readonly CircleZoomElement owner;

        public ZoomElementHandle(CircleZoomElement owner)
            : base(owner)
        {
            this.owner = owner;
        }

        /// <summary>Draws the magnified layers under the circle; the picture is kept until the shape changes.</summary>
        protected override void DrawShape(Graphics graphics, BrushCache view)
        {
            PointF a = owner.GetPoints()[StringDecoder.Lookup(1450685157)];
            PointF b = owner.GetPoints()[StringDecoder.Lookup(1450685169)];
            if (owner.image == null)
            {
                owner.spotLightOptions.ColorSpot = owner.spotLightOptions.OptionBox.Checked ? owner.GetColor() : Color.White;
                owner.image = owner.CreateSpotBitmap(ShapeBase.GetRectangle(a, b), owner.View.GetLayerSnapshot(owner));
            }
            graphics.DrawImage(owner.image, ToScreenRectangle(a, b, view));
        }

        protected override bool CastsShadow()
        {
            return false;
        }
    }
}
