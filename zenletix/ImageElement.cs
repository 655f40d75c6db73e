/*
 * Holds a picture placed in the layout. When loaded, it decodes the base64 text of an "image"
 * child into a bitmap and restores three option flags from attributes; when saved, it writes the
 * flags back and re-encodes the bitmap. A nested options panel holds the sizing mode, and its
 * change event reaches c_OnChanged, which resizes the element by moving the bottom-right corner.
 * DragPoint applies the chosen mode while the user drags. copyOriginalSize bypasses that override,
 * so it is the only path that sizes the element while StretchRadio is checked. Elements not
 * rebuilt from XML ask the user for a file in AfterCreate.
 */
using System;
using System.Xml;
using System.Xml.XPath;
using System.Drawing;
using System.Windows.Forms;

sealed partial class ImageElement : ShapeBase {
    /// <summary>
    /// Set when the element was rebuilt from XML, so AfterCreate does not ask for a file again.
    /// </summary>
    private bool copied;

    private ImageOptionsPanel panel;

    private Image srcImage;

    public ImageElement(IViewOptions parent, XPathNavigator node)
        : base(parent, node, CreateOptions()) {

        // The panel from CreateState is handed to the base constructor; this cast assumes canvas
        // is that panel and throws if it is any other type.
        panel = (ImageOptionsPanel)this.tempPanel;
        // All three attributes must be present, because Boolean.Parse throws on a missing one; the
        // names pair with WriteAttributes, so a save followed by a load restores the same check
        // states.
        panel.OptionBox.Checked = Boolean.Parse(node.GetAttribute("usesource", String.Empty));
        panel.ShowBorderCheck.Checked = Boolean.Parse(node.GetAttribute("original", String.Empty));
        panel.StretchRadio.Checked = Boolean.Parse(node.GetAttribute("absolute", String.Empty));
        // When absolute is false the tile option is selected.
        if (!panel.StretchRadio.Checked) {
            panel.TileRadio.Checked = true;
        }

        // Reads the first image child, whose text WriteContent fills with the base64 of the
        // encoded picture.
        XPathNodeIterator itr = node.Clone().Select("image");
        itr.MoveNext();
        string base64 = itr.Current.Value;
        byte[] buff = Convert.FromBase64String(base64);
        // The stream stays open because a Bitmap built from a stream needs that stream for as long
        // as the bitmap lives.
        System.IO.MemoryStream ms = new System.IO.MemoryStream(buff);

        SetImage(new Bitmap(ms));
        panel.AddChangedHandler(new EventHandler<EventArgs>(this.c_OnChanged));

        copied = true;
    }

    public Image GetImage() {
        return srcImage;
    }

    private void SetImage(Image value) {
        srcImage = value;
    }

    /// <summary>
    /// Collapses both corners onto newPosition and rebinds to another options panel; if options is not an
    /// ImageOptionsPanel, the as-cast yields null and the AddChanged call throws.
    /// </summary>
    private void resize(OptionPanel options, PointF newPosition) {
        this.SetPoint("top-left", newPosition);
        this.SetPoint("bottom-right", newPosition);
        panel = options as ImageOptionsPanel;
        panel.AddChangedHandler(new EventHandler<EventArgs>(this.c_OnChanged));
    }

    public static OptionPanel CreateOptions() {
        return new ImageOptionsPanel();
    }

    public override string GetDisplayName() {
        {
            return "image";
        }
    }

    /// <summary>
    /// ShowBorderCheck goes to original, OptionBox to usesource and StretchRadio to absolute,
    /// matching what the constructor reads back.
    /// </summary>
    protected override void WriteAttributes(XmlTextWriter writer) {
        bool showBorder = panel.ShowBorderCheck.Checked;
        writer.WriteAttributeString("original", showBorder.ToString());

        bool useSource = panel.OptionBox.Checked;
        writer.WriteAttributeString("usesource", useSource.ToString());

        bool stretch = panel.StretchRadio.Checked;
        writer.WriteAttributeString("absolute", stretch.ToString());
    }

    protected override void WriteContent(XmlTextWriter writer) {
        writer.WriteStartElement("image");
        // The picture is encoded through a file in the temp folder, whose bytes are then read back
        // and written as base64; the same path is overwritten on every save.
        string filePath = System.IO.Path.GetTempPath() + @"tmp.png";
        DefaultImageEncoder encoder = new DefaultImageEncoder();

        this.GetImage().Save(filePath, encoder.GetCodecInfo(), encoder.GetEncoderParameters());

        byte[] buff = System.IO.File.ReadAllBytes(filePath);

        writer.WriteBase64(buff, 0, buff.Length);
        writer.WriteEndElement();
    }

    public static string GetCategory() {
        return "Image";
    }

    /// <summary>
    /// With StretchRadio checked, the size snaps to the picture's pixel size. With TileRadio
    /// checked, bottom-right is dragged to where it already is, which makes DragPoint reapply its
    /// aspect rule to the current box.
    /// </summary>
    void c_OnChanged(object sender, EventArgs e) {
        if (panel.StretchRadio.Checked) {
            copyOriginalSize();
            return;
        }

        if (panel.TileRadio.Checked) {
            DragHandle("bottom-right", this.GetPoints()["bottom-right"]);
        }
    }

    /// <summary>
    /// A checked StretchRadio ignores drags, and a checked OriginalSizeRadio passes them through
    /// unchanged; otherwise the dragged corner is moved so the box keeps the picture's
    /// width-to-height ratio.
    /// </summary>
    public override void DragHandle(string handle, PointF point) {
        if (panel.StretchRadio.Checked) {
            return;
        }

        if (panel.OriginalSizeRadio.Checked) {
            base.DragHandle(handle, point);
            return;
        }

        PointF opposite = handle.Equals("bottom-right") ? this.GetPoints()["top-left"] : this.GetPoints()["bottom-right"];
        float ratio = (float)this.GetImage().Width / (float)this.GetImage().Height;
        // r is the ratio the raw drag asks for; the 0.0001 floor avoids a division by zero when
        // the drag is level with the opposite corner.
        float r = Math.Abs(point.X - opposite.X) / Math.Max(Math.Abs(point.Y - opposite.Y), 0.0001f);

        // Example: a 200x100 picture (ratio 2) with the opposite corner at (0,0). Dragging to
        // (300,100) gives r = 3 > 2, so x stays 300 and y becomes 300 / 2 = 150. Dragging to
        // (100,100) gives r = 1, so y stays 100 and x becomes 200. Sign keeps the corner on the
        // side the user dragged toward.
        if (ratio < r) {
            float x = point.X;
            float y = opposite.Y + Math.Sign(point.Y - opposite.Y) * Math.Abs(x - opposite.X) / ratio;
            base.DragHandle(handle, new PointF(x, y));
        } else {
            float y = point.Y;
            float x = opposite.X + Math.Sign(point.X - opposite.X) * Math.Abs(y - opposite.Y) * ratio;
            base.DragHandle(handle, new PointF(x, y));
        }
    }

    public override bool ContainsPoint(PointF point) {
        // Builds a rectangle from the two corners and tests the point against its four corners as
        // a polygon.
        RectangleF r = GetRectangle(this.GetPoints()["top-left"], this.GetPoints()["bottom-right"]);
        bool ret = IsPointInPolygon(point, new PointF[] {
            r.Location,
            new PointF(r.Right, r.Y),
            new PointF(r.Right, r.Bottom),
            new PointF(r.X, r.Bottom)});

        return ret;
    }

    public override bool IntersectsPoint(PointF point) {
        return false;
    }

    /// <summary>
    /// Only a new element asks for a file. Cancelling, or a failure while opening or decoding the
    /// file, leaves srcImage unset, so HasImage reports false.
    /// </summary>
    public override void OnFinish() {
        if (copied) {
            return;
        }

        System.Windows.Forms.OpenFileDialog of = new System.Windows.Forms.OpenFileDialog();
        of.CheckFileExists = true;
        of.Filter = "画像ファイル|*.bmp;*.jpg;*.png";
        if (System.Windows.Forms.DialogResult.OK != of.ShowDialog()) {
            return;
        }

        try {
            SetImage(Image.FromStream(of.OpenFile()));
            copyOriginalSize();

        } catch (Exception) {
            return;
        }
    }

    /// <summary>
    /// Puts bottom-right at top-left plus the pixel size times GetZoom: zoom 2, a 100x50 picture
    /// and top-left (10,10) give (210,110). It calls base.DragPoint, so the early return in the
    /// override for StretchRadio does not block it; a picture must already be set.
    /// </summary>
    private void copyOriginalSize() {
        PointF p = this.GetPoints()["top-left"];
        p.X += SurfaceInvalidator.GetInstance().GetZoom() * this.GetImage().Width;
        p.Y += SurfaceInvalidator.GetInstance().GetZoom() * this.GetImage().Height;
        base.DragHandle("bottom-right", p);
    }

    public override bool IsLargeEnough() {
        if (this.GetImage() != null) {
            return true;
        }
        return false;
    }

    protected override ShapeState CreateState() {

        return new ImageElementHandle(this);
    }

    private sealed partial class ImageOptionsPanel : OptionForm {

        public readonly CheckBox ShowBorderCheck;
        public readonly RadioButton StretchRadio;
        public readonly RadioButton TileRadio;
        public readonly RadioButton OriginalSizeRadio;
        static int style;
        EventHandler<EventArgs> EH_OnChanged;

        public ImageOptionsPanel()
            : base() {

            this.SuspendLayout();
            this.Padding = new System.Windows.Forms.Padding(12);
            // style is static and is read again from the saved setting for every new panel; 0, 1
            // and 2 check StretchRadio, TileRadio and OriginalSizeRadio.
            style = this.ReadSetting<int>("ImageSetting", 0);
            // This always replaces the initial true with whether SourceSetting is above zero; the
            // result is the starting state of ShowBorderCheck and decides whether OptionBox is
            // enabled.
            useSource = this.ReadSetting<int>("SourceSetting", 0) > 0;

            this.ShowBorderCheck = new CheckBox() {
                Text = "元画像のアスペクト比を維持する",
                Dock = System.Windows.Forms.DockStyle.Top,
                TabStop = false,
                Checked = useSource
            };
            this.ShowBorderCheck.Click += new EventHandler(OnShowBorderClick);
            this.Controls.Add(ShowBorderCheck);

            this.StretchRadio = new RadioButton() {
                Checked = style == 0,
                Text = "元画像のサイズそのまま",
                Dock = System.Windows.Forms.DockStyle.Top,
                TabStop = false
            };

            this.TileRadio = new RadioButton() {
                Checked = style == 1,
                Text = "幅と高さの比率指定",
                Dock = System.Windows.Forms.DockStyle.Top,
                TabStop = false
            };

            this.OriginalSizeRadio = new RadioButton() {
                Checked = style == 2,
                Text = "幅と高さのピクセル数指定",
                Dock = System.Windows.Forms.DockStyle.Top,
                TabStop = false
            };

            // Dock Top stacks later-added controls above earlier ones, so from the top the order
            // is StretchRadio, TileRadio, OriginalSizeRadio, then ShowBorderCheck.
            this.Controls.Add(OriginalSizeRadio);
            this.Controls.Add(TileRadio);
            this.Controls.Add(StretchRadio);

            // Switching radios raises CheckedChanged on both the button turned off and the one
            // turned on, so OnOptionChanged runs twice per switch.
            StretchRadio.CheckedChanged += new EventHandler(OnOptionChanged);
            TileRadio.CheckedChanged += new EventHandler(OnOptionChanged);
            OriginalSizeRadio.CheckedChanged += new EventHandler(OnOptionChanged);

            this.OptionBox.Enabled = useSource;
            this.ResumeLayout(false);
        }

        private static bool useSource = true;
    }

    /// <summary>
    /// Keeps a reference to its element; CreateHandle makes one for each element.
    /// </summary>
    public sealed class ImageElementHandle : ShapeState, IImageOptions {
        private readonly ImageElement owner;

        public ImageElementHandle(ImageElement owner)
            : base(owner) {
            this.owner = owner;
            owner.View.AddOptionListener(this);
        }

        private Bitmap scaled;

        /// <summary>Draws the picture stretched over the element's box; without a picture, a dashed box.</summary>
        protected override void DrawShape(Graphics graphics, BrushCache view) {
            Rectangle r = ToScreenRectangle(owner.GetPoints()["top-left"], owner.GetPoints()["bottom-right"], view);
            if (owner.GetImage() == null) {
                using (Pen pen = new Pen(Color.Gray)) {
                    pen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                    graphics.DrawRectangle(pen, r);
                }
                return;
            }
            if (r.Width < 1 || r.Height < 1) {
                return;
            }
            if (scaled == null || scaled.Size != r.Size) {
                Invalidate();
                scaled = new Bitmap(r.Width, r.Height);
                using (Graphics g = Graphics.FromImage(scaled)) {
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    g.DrawImage(owner.GetImage(), new Rectangle(0, 0, r.Width, r.Height));
                }
            }
            graphics.DrawImage(scaled, r.Location);
        }

        protected override bool CastsShadow() {
            return false;
        }

        /// <summary>Drops the picture scaled for the last display size.</summary>
        public override void Invalidate() {
            if (scaled != null) {
                scaled.Dispose();
                scaled = null;
            }
        }

        public void SetColor(Color color) {
            Invalidate();
        }

        public void SetLevel(int penSize) {
            Invalidate();
        }

        public void SetCanvasSize(Size size) {
            Invalidate();
        }

        public void OnZoomChanged(int zoom) {
            Invalidate();
        }

        public void SetBitmap(Bitmap bitmap) {
            Invalidate();
        }
    }
}
