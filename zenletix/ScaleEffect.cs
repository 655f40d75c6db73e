/*
 * Defines a rectangle shape, spanned by two looked-up point keys, that draws the layers beneath it
 * through BitmapUtil.ApplyEffect at a strength set by a slider. ScaleState.DrawShape renders the
 * region into the owner's _cursorImage via RenderScaled and reuses it until ResetCache disposes
 * it. The setters, the slider's change event and a new layer snapshot all trigger that reset.
 * ScaleOptions stores the slider value as a setting so new panels start from it, and
 * WriteAttributes saves it with the shape.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;

sealed class ScaleEffect : ShapeBase {
    /// <summary>
    /// Cached rendering owned by this shape, disposed and nulled by ResetCache and rebuilt on the
    /// next draw.
    /// </summary>
    private Bitmap _cursorImage;

    readonly ScaleOptions _brushOptions;

    public ScaleEffect( IViewOptions pane, Color color, int width, PointF loc, OptionPanel brushOptions )
        : base( pane, color, width, brushOptions ) {
        // Both points start at loc, so the rectangle has zero size until MoveEnd moves the second
        // one.
        SetPoint( StringDecoder.Lookup( 1450685157 ), loc );
        SetPoint( StringDecoder.Lookup( 1450685169 ), loc );

        _brushOptions = (ScaleOptions)brushOptions;
        // A slider change drops the cached image and invalidates the surface so the new value is
        // redrawn.
        _brushOptions.AddChangedHandler( new EventHandler<EventArgs>( _brushOptions_ValueChanged ) );
    }

    public ScaleEffect( IViewOptions pane, XPathNavigator nav )
        : base( pane, nav, CreateOptions() ) {
        _brushOptions = tempPanel as ScaleOptions;

        _brushOptions.AddChangedHandler( new EventHandler<EventArgs>( _brushOptions_ValueChanged ) );
    }

    void _brushOptions_ValueChanged( object sender, EventArgs e ) {
        ResetCache();
        SurfaceInvalidator.Invalidate();
    }

    public override string GetDisplayName() {
        return StringDecoder.Lookup( 1450692131 );
    }

    protected override void WriteAttributes( XmlTextWriter Out ) {
        // Writes the slider value as text; WriteContent adds nothing.
        Out.WriteAttributeString( StringDecoder.Lookup( 1450692157 ), _brushOptions.sizeSlider.Value.ToString() );
    }

    protected override void WriteContent( XmlTextWriter Out ) {
    }

    public static string TypeKey() {
        return StringDecoder.Lookup( 1450692109 );
    }

    public static OptionPanel CreateOptions() {
        return new ScaleOptions();
    }

    protected override ShapeState CreateState() {
        return new ScaleState( this );
    }

    private Bitmap RenderScaled( RectangleF rc, Image source ) {
        // Rounds to the nearest pixel with a floor of 1, so a 10.4 x 0.3 region gives a 10 x 1
        // bitmap.
        int width = (int)( rc.Width + 0.5 );
        int height = (int)( rc.Height + 0.5 );
        if( width < 1 )
            width = 1;
        if( height < 1 )
            height = 1;

        Bitmap newBitmap = new Bitmap( width, height );
        Graphics newGraphics = Graphics.FromImage( newBitmap );
        // These map to the destination's upper-left, upper-right and lower-left corners, so
        // DrawImage scales srcRect onto the whole bitmap.
        PointF[] corners = new PointF[3];
        corners[0] = new PointF( 0f, 0f );
        corners[1] = new PointF( rc.Width, 0f );
        corners[2] = new PointF( 0f, rc.Height );
        if( source != null ) {
            PointF center = rc.Location;
            // The source is read offset by half its size. For rc (10,20,40,30) and a 200x100
            // snapshot, the center is (130,85) and srcRect is (110,70,40,30). The source sizes use
            // integer division.
            center.X += rc.Width / 2f + source.Width / 2;
            center.Y += rc.Height / 2f + source.Height / 2;
            RectangleF srcRect = new RectangleF( center.X - rc.Width / 2f, center.Y - rc.Height / 2f, rc.Width, rc.Height );
            newGraphics.DrawImage( source, corners, srcRect, GraphicsUnit.Pixel );
            // The effect runs only when there is a source; a null source leaves a blank bitmap.
            BitmapUtil.ApplyEffect( newBitmap, (short)_brushOptions.sizeSlider.Value, false );
        }
        newGraphics.Dispose();
        // The caller owns the returned bitmap.
        return newBitmap;
    }

    protected override void ResetCache() {
        if( _cursorImage == null )
            return;
        _cursorImage.Dispose();
        _cursorImage = null;
    }

    public override void SetColor( Color color ) {
        ResetCache();
        base.SetColor( color );
    }

    public override void SetPenSize( int level ) {
        ResetCache();
        base.SetPenSize( level );
    }

    public override void SetImage( Bitmap image ) {
        ResetCache();
        base.SetImage( image );
    }

    public override void SetAmount( int amount ) {
        ResetCache();
        base.SetAmount( amount );
    }

    public override bool ContainsPoint( PointF pt ) {
        // Hit-tests the axis-aligned rectangle between the two points as a four-corner polygon.
        RectangleF rc = ShapeBase.GetRectangle( GetPoints()[StringDecoder.Lookup( 1450685157 )], GetPoints()[StringDecoder.Lookup( 1450685169 )] );
        PointF[] corners = new PointF[4];
        corners[0] = rc.Location;
        corners[1] = new PointF( rc.X + rc.Width, rc.Y );
        corners[2] = new PointF( rc.X + rc.Width, rc.Y + rc.Height );
        corners[3] = new PointF( rc.X, rc.Y + rc.Height );
        return ShapeBase.IsPointInPolygon( pt, corners );
    }

    public override bool MoveEnd( PointF pt ) {
        SetPoint( StringDecoder.Lookup( 1450685169 ), pt );
        return false;
    }

    private sealed class ScaleOptions : OptionPanel {
        public readonly TrackBar sizeSlider;

        public ScaleOptions()
            : base() {
            // Defaults to 10. The stored value must lie in 4..20, because TrackBar rejects a Value
            // outside Minimum..Maximum.
            int iValue = ReadSetting<int>( StringDecoder.Lookup( 1450692208 ), 10 );
            TrackBar cBar = new TrackBar();
            cBar.Minimum = 4;
            cBar.Maximum = 20;
            cBar.Value = iValue;
            cBar.TickStyle = TickStyle.None;
            sizeSlider = cBar;

            SuspendLayout();
            sizeSlider.Dock = DockStyle.Top;
            sizeSlider.TabStop = false;
            sizeSlider.ValueChanged += new EventHandler( OnSettingChanged );
            Padding = new Padding( 12 );
            Controls.Add( sizeSlider );

            Label lblWidth = new Label();
            lblWidth.Text = StringDecoder.Lookup( 1450692171 );
            lblWidth.Dock = DockStyle.Top;
            lblWidth.TextAlign = ContentAlignment.MiddleCenter;
            Label width = lblWidth;
            // Both controls dock to the top, and the one added later is docked first, so the label
            // sits above the slider.
            Controls.Add( width );
            ResumeLayout( false );
        }

        /// <summary>Keeps the slider value for the next panel and reports the change.</summary>
        void OnSettingChanged( object sender, EventArgs e ) {
            WriteSetting<int>( StringDecoder.Lookup( 1450692208 ), sizeSlider.Value );
            RaiseChanged();
        }
    }

    public sealed class ScaleState : ShapeState {
        private readonly ScaleEffect _owner;

        public ScaleState( ScaleEffect owner )
            : base( owner ) {
            _owner = owner;
        }

        /// <summary>
        /// Snapshot used for the cached image, compared by reference to detect changes in the
        /// layers below.
        /// </summary>
        private Bitmap _snapshot;

        /// <summary>
        /// Draws the layers under the region, pixelated by the slider value. The result is kept in
        /// the shape's _cursorImage until the shape changes (ResetCache) or the layers below do.
        /// </summary>
        protected override void DrawShape( Graphics graphics, BrushCache view ) {
            PointF a = _owner.GetPoints()[StringDecoder.Lookup( 1450685157 )];
            PointF b = _owner.GetPoints()[StringDecoder.Lookup( 1450685169 )];
            Bitmap snapshot = _owner.View.GetLayerSnapshot( _owner );
            // Reference comparison: any new snapshot object forces a re-render, even with
            // identical pixels.
            if( _owner._cursorImage == null || snapshot != _snapshot ) {
                _owner.ResetCache();
                _owner._cursorImage = _owner.RenderScaled( ShapeBase.GetRectangle( a, b ), snapshot );
                _snapshot = snapshot;
            }
            // The cached image is stretched into the screen rectangle of the two points.
            graphics.DrawImage( _owner._cursorImage, ToScreenRectangle( a, b, view ) );
        }

        protected override bool CastsShadow() {
            return false;
        }
    }
}
