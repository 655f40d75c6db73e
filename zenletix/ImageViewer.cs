/*
 * Shows a raster image in an ImageZoom control with a bottom toolbar for rotating left or right,
 * resizing and cropping. The shown image is held in currentImage and set through DisplayImage,
 * which also loads it into the control. Each toolbar edit builds a new image from currentImage and
 * passes it back through DisplayImage, while Copy, Save and SaveAs read the same field. Zooming in
 * and out focuses the control and then synthesizes input through user32. A separate helper turns
 * accumulated mouse wheel deltas into whole scroll lines.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using ObmeNex.Views.Core;
using System.IO;
using DevExpress.XtraBars;

[SupportedExtensions(new string[] { "JPEG", "JPG", "PNG", "GIF", "BMP", "TIFF", "TIF" })]
[ExtensionsGroupName("Pictures")]
internal class ImageViewer : ObmeNex.Views.Core.Viewer
{
    public ImageViewer()
    {
        InitializeComponent();
    }

    #region --- Dispose ---

    [DebuggerNonUserCode()]
    protected override void Dispose(bool disposing)
    {
        // The container owns the bar manager, which was created with it, and the save dialog,
        // which is added to it explicitly, so disposing it releases both.
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #endregion
    
    #region --- Windows Form Designer ---

    // The toolbar's four buttons carry ids 0 to 3, which is why MaxItemId is 4, and their
    // ItemClick handlers are attached here; the bar is docked at the bottom with closing and
    // customization disabled.
    [DebuggerStepThrough()]
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageViewer));
        this.ImageView = new ImageZoom.ImageZoom();
        this.components = new System.ComponentModel.Container();
        this.barManager = new DevExpress.XtraBars.BarManager(this.components);
        this.imageBar = new DevExpress.XtraBars.Bar();
        this.rotateLeftButton = new DevExpress.XtraBars.BarButtonItem();
        this.rotateRightButton = new DevExpress.XtraBars.BarButtonItem();
        this.resizeButton = new DevExpress.XtraBars.BarButtonItem();
        this.cropButton = new DevExpress.XtraBars.BarButtonItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
        this.components.Add(this.saveFileDialog);

        ((System.ComponentModel.ISupportInitialize)(this.barManager)).BeginInit();
        this.SuspendLayout();

        this.ImageView.BackgroundImageLayout = ImageLayout.Center;
        this.ImageView.Cursor = System.Windows.Forms.Cursors.Default;
        this.ImageView.Dock = DockStyle.Fill;
        this.ImageView.Image = ((System.Drawing.Image)(resources.GetObject("a.Image")));
        this.ImageView.InnerMargin = 0;
        this.ImageView.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
        this.ImageView.Location = new System.Drawing.Point(0, 0);
        this.ImageView.MenuEnabled = false;
        this.ImageView.Name = "ftr";
        this.ImageView.QuickRotate = true;
        this.ImageView.QuickScroll = true;
        this.ImageView.QuickZoom = true;
        this.ImageView.RasterResolution = 96;
        this.ImageView.Size = new System.Drawing.Size(958, 596);
        this.ImageView.TabIndex = 0;
        this.ImageView.ZoomFactor = 90F;

        this.barManager.AllowCustomization = false;
        this.barManager.AllowQuickCustomization = false;
        this.barManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {this.imageBar});
        this.barManager.DockControls.Add(this.barDockControlTop);
        this.barManager.DockControls.Add(this.barDockControlBottom);
        this.barManager.DockControls.Add(this.barDockControlLeft);
        this.barManager.DockControls.Add(this.barDockControlRight);
        this.barManager.Form = this;
        this.barManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.rotateLeftButton,
        this.rotateRightButton,
        this.resizeButton,
        this.cropButton});
        this.barManager.MaxItemId = 4;

        this.imageBar.BarName = "Image";
        this.imageBar.DockCol = 0;
        this.imageBar.DockRow = 0;
        this.imageBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
        this.imageBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.rotateLeftButton),
        new DevExpress.XtraBars.LinkPersistInfo(this.rotateRightButton),
        new DevExpress.XtraBars.LinkPersistInfo(this.resizeButton),
        new DevExpress.XtraBars.LinkPersistInfo(this.cropButton)});
        this.imageBar.OptionsBar.AllowQuickCustomization = false;
        this.imageBar.OptionsBar.DisableClose = true;
        this.imageBar.OptionsBar.DisableCustomization = true;
        this.imageBar.OptionsBar.DrawDragBorder = false;
        this.imageBar.OptionsBar.MultiLine = true;
        this.imageBar.OptionsBar.UseWholeRow = true;
        this.imageBar.Text = "Image";

        this.rotateLeftButton.Caption = "Rotate left";
        this.rotateLeftButton.Glyph = ((System.Drawing.Image)(resources.GetObject("fuz.Glyph")));
        this.rotateLeftButton.Id = 0;
        this.rotateLeftButton.Name = "fuz";
        this.rotateLeftButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        this.rotateLeftButton.ItemClick += rotateLeftButton_ItemClick;

        this.rotateRightButton.Caption = "Rotate right";
        this.rotateRightButton.Glyph = ((System.Drawing.Image)(resources.GetObject("fua.Glyph")));
        this.rotateRightButton.Id = 1;
        this.rotateRightButton.Name = "fua";
        this.rotateRightButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        this.rotateRightButton.ItemClick += rotateRightButton_ItemClick;

        this.resizeButton.Caption = "Resize";
        this.resizeButton.Glyph = ((System.Drawing.Image)(resources.GetObject("fub.Glyph")));
        this.resizeButton.Id = 2;
        this.resizeButton.Name = "fub";
        this.resizeButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        this.resizeButton.ItemClick += resizeButton_ItemClick;

        this.cropButton.Caption = "Crop";
        this.cropButton.Glyph = ((System.Drawing.Image)(resources.GetObject("fuc.Glyph")));
        this.cropButton.Id = 3;
        this.cropButton.Name = "fuc";
        this.cropButton.PaintStyle = BarItemPaintStyle.CaptionGlyph;
        this.cropButton.ItemClick += cropButton_ItemClick;

        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
        this.barDockControlTop.Size = new System.Drawing.Size(958, 0);

        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location = new System.Drawing.Point(0, 596);
        this.barDockControlBottom.Size = new System.Drawing.Size(958, 31);

        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        this.barDockControlLeft.Size = new System.Drawing.Size(0, 596);

        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(958, 0);
        this.barDockControlRight.Size = new System.Drawing.Size(0, 596);

        this.AutoScaleDimensions = new SizeF(6F, 13F);
        this.Controls.Add(this.ImageView);
        this.Controls.Add(this.barDockControlLeft);
        this.Controls.Add(this.barDockControlRight);
        this.Controls.Add(this.barDockControlBottom);
        this.Controls.Add(this.barDockControlTop);
        this.Name = "Rotate, resize, crop";

        ((System.ComponentModel.ISupportInitialize)(this.barManager)).EndInit();
        this.ResumeLayout(false);
    }
    public ImageZoom.ImageZoom ImageView;
    private System.ComponentModel.IContainer components;
    private BarManager barManager;
    private Bar imageBar;
    private BarDockControl barDockControlTop;
    private BarDockControl barDockControlBottom;
    private BarDockControl barDockControlLeft;
    private BarDockControl barDockControlRight;
    private BarButtonItem rotateLeftButton;
    private BarButtonItem rotateRightButton;
    private BarButtonItem resizeButton;
    private BarButtonItem cropButton;
    private SaveFileDialog saveFileDialog;
    // The image that edits, copying and saving act on; it is only assigned in DisplayImage, which
    // keeps it the same object the zoom control was last given.
    private System.Drawing.Image currentImage;

    #endregion
    public System.Drawing.Image GetCurrentImage()
    {
        return this.currentImage;
    }

    #region --- Utilities ---

    public void DisplayImage(System.Drawing.Image a)
    {
        this.currentImage = a;
        this.ImageView.LoadImage(a);
    }

  
    public override void Open(string filePath)
    {
        OpenFilePath = filePath;

        // A 1x1 placeholder is shown and stored first, so if reading or decoding throws, the
        // viewer keeps the placeholder rather than the previous image.
        this.DisplayImage(new Bitmap(1,1));
        byte[] data = File.ReadAllBytes(filePath);

        // The file is read fully into memory and the MemoryStream is left open, since
        // System.Drawing needs the source stream for the image's lifetime; the file itself is
        // already closed by ReadAllBytes.
        MemoryStream tempStream = new System.IO.MemoryStream(data);
        this.DisplayImage(System.Drawing.Image.FromStream(tempStream));
    }

    public override void Copy()
    {
        base.Copy();
        if(this.GetCurrentImage() != null)
            Clipboard.SetImage(this.GetCurrentImage());
    }

    public override void ZoomIn()
    {
        base.ZoomIn();
        // ImageView is focused first, then an input event is synthesized with p3 set to 2; ZoomOut
        // does the same with -2.
        ImageView.Focus();           
        NativeMethods.mouse_event(2048, 0, 0, 2, UIntPtr.Zero);
        
    }

    public override void ZoomOut()
    {
        base.ZoomOut();
        ImageView.Focus();
        NativeMethods.mouse_event(2048, 0, 0, -2, UIntPtr.Zero);

    }

    public override void ZoomReset()
    {
        base.ZoomReset();
        ImageView.ZoomToCurrentPage();
    }      
       
    public override void Print()
    {
        base.Print();
        // Prints every page from index 0 to PageCount - 1.
        ImageView.PrintPage(0, ImageView.PageCount - 1, true);
    }

    public override void PrintNow()
    {
        base.PrintNow();
    }

    #endregion

    #region --- Windows Form specific methods ---

    #region --- Methods over Windows Form ---

    // Wraps user32's mouse_event; ZoomIn and ZoomOut pass the signed amount in p3 and zero for the
    // other values.
    private sealed class NativeMethods
    {
        [DllImport("user32.dll", EntryPoint = "mouse_event")]
        public static extern void mouse_event(uint p0, uint p1, uint p2, int p3, UIntPtr p4);
    }
    #endregion

    #endregion

    public override bool SupportsSave
    {
        get { return true; }
    }

    public override bool SupportsSaveAs
    {
        get { return true; }
    }

    public override void Save()
    {
        
        // Writes currentImage back to OpenFilePath through ImageSaver, so rotations, resizes and
        // crops made since opening are saved in place.
        Image temporaryImage = this.currentImage;
        
        ObmeNex.Views.Image.ImageSaver.SaveImageDetectFormat(temporaryImage, OpenFilePath);

    }

    public override void SaveAs()
    {
        // The dialog starts with the open file's name without extension and a filter that
        // ImageSaver builds from the open path; cancelling saves nothing.
        saveFileDialog.FileName = Path.GetFileNameWithoutExtension(OpenFilePath);
        saveFileDialog.Filter = ObmeNex.Views.Image.ImageSaver.GetSaveDialogFilter(OpenFilePath);

        if (this.saveFileDialog.ShowDialog() == DialogResult.OK)
        {
            ObmeNex.Views.Image.ImageSaver.SaveImageDetectFormat(this.currentImage, saveFileDialog.FileName);
        }
    }


 
    public override bool SupportsCopy
    {
        get
        {
            return true;
        }
    }

    public override bool SupportsPrint
    {
        get { return true; }
    }

    public override bool SupportsZoom
    {
        get { return true; }
    }
           
    // Returns a new bitmap the size of the rotated image's bounding box and draws the source into
    // it by mapping three corners; the source is left unchanged, and a null source throws
    // ArgumentNullException.
    public static Bitmap RotateImage(Image image, double angle, bool useHighQuality)
    {
        if (image == null)
            throw new ArgumentNullException("image");

        double w = ((double)image.Width);
        double h = ((double)image.Height);

        double angleRadians = angle * Math.PI / 180.0;

        // Despite its name, sine holds the angle in radians; negative values are raised by 2π
        // until non-negative, so -90° becomes 3π/2.
        double sine = angleRadians;
        // reduce the angle
        while (sine < 0.0)
        {
            sine += 2 * Math.PI;
        }

        double cosWidth, sinWidth, cosHeight, sinHeight;

        // In the first and third quadrants the width is projected with cos and sin directly;
        // otherwise the roles swap. For 3π/2 the else branch gives cosWidth = h and cosHeight = w,
        // with the sin terms near 0.
        if (((sine >= 0.0) && (sine < Math.PI / 2.0)) ||
            ((sine >= Math.PI) && (sine < 3.0 * Math.PI / 2.0)))
        {
            cosWidth = Math.Abs(Math.Cos(sine)) * w;
            sinWidth = Math.Abs(Math.Sin(sine)) * w;

            cosHeight = Math.Abs(Math.Cos(sine)) * h;
            sinHeight = Math.Abs(Math.Sin(sine)) * h;
        }
        else  // Angle is between PI/2 and PI, or between 3/2PI and 2PI.
        {
            cosHeight = Math.Abs(Math.Sin(sine)) * w;
            sinHeight = Math.Abs(Math.Cos(sine)) * w;

            cosWidth = Math.Abs(Math.Sin(sine)) * h;
            sinWidth = Math.Abs(Math.Cos(sine)) * h;
        }

        // The bounding box is the sum of the two projections on each axis; for -90° on a 400x300
        // image this gives width 300 and height 400, swapping the sides.
        double width = cosWidth + sinHeight;
        double height = sinWidth + cosHeight;


        Bitmap outputBitmap = new Bitmap((int)width, (int)height);
        
        using (var graphics = Graphics.FromImage(outputBitmap))
        {
            graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;

            // The rotate buttons pass false, choosing faster, lower-quality drawing.
            if (useHighQuality)
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            }
            else
            {
                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
            }

            System.Drawing.PointF[] points;

            // DrawImage maps the source's upper-left, upper-right and lower-left corners to these
            // points in that order; for 90° on w x h, the second case gives (h,0), (h,w) and near
            // (0,0), which turns the image clockwise.
            if (sine >= 0.0 && sine < Math.PI / 2.0)
                points = new PointF[] {
                    new PointF((float)sinHeight, 0.0f),
                    new PointF((float)width, (float)sinWidth),
                    new PointF(0.0f, (float)cosHeight)
                };
            else if (sine >= Math.PI / 2.0 && sine < Math.PI)
                points = new PointF[] {
                    new PointF((float)width, (float)sinWidth),
                    new PointF((float)cosWidth, (float)height),
                    new PointF((float)sinHeight, 0.0f)
                };
            else if (sine >= Math.PI && sine < Math.PI + Math.PI / 2.0)
                points = new PointF[] {
                    new PointF((float)cosWidth, (float)height),
                    new PointF(0.0f, (float)cosHeight),
                    new PointF((float)width, (float)sinWidth)
                };
            else
                points = new PointF[] {
                    new PointF(0.0f, (float)cosHeight),
                    new PointF((float)sinHeight, 0.0f),
                    new PointF((float)cosWidth, (float)height)
                };

            graphics.DrawImage(image, points);

        }

        return outputBitmap;
    }

    void rotateLeftButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        Image rotatedImage;
        // A clone is rotated -90°, which turns it counterclockwise, and is disposed once
        // RotateImage has drawn it into the new bitmap that then replaces currentImage.
        using (Image temporaryImage = (Image)currentImage.Clone())
            rotatedImage = RotateImage(temporaryImage, -90.0, false);
        this.DisplayImage(rotatedImage);
    }

    void rotateRightButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        Image rotatedImage;
        // Same as rotating left but with +90°, which turns the image clockwise.
        using (Image temporaryImage = (Image)currentImage.Clone())
            rotatedImage = RotateImage(temporaryImage, 90.0, false);

        this.DisplayImage(rotatedImage);
    }


    void resizeButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        using (var resizeOptionsDialog = new ScaleDialog())
        {
            
            // The dialog is seeded with the current size; only OK changes the image.
            resizeOptionsDialog.SetSourceWidth(currentImage.Width);
            resizeOptionsDialog.SetSourceHeight(currentImage.Height);

            if (resizeOptionsDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The whole current image is stretched into a new bitmap of the target size, so
                // its aspect ratio follows whatever the dialog returns.
                Bitmap temporaryImage = new Bitmap(resizeOptionsDialog.GetTargetWidth(), resizeOptionsDialog.GetTargetHeight());
       
                using (Graphics graphics = Graphics.FromImage(temporaryImage))
                {
                    graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                    graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                    graphics.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                    graphics.DrawImage(currentImage, new Rectangle(0, 0, resizeOptionsDialog.GetTargetWidth(), resizeOptionsDialog.GetTargetHeight()));

                }

                this.DisplayImage(temporaryImage);
                ImageView.ZoomFit();
            }
        }
    }

    void cropButton_ItemClick(object sender, ItemClickEventArgs e)
    {
        using (var cropOptionsDialog = new ImageEditorForm())
        {
            cropOptionsDialog.BackColor = this.BackColor;
            // The editor gets the current image and the viewer's BackColor; on OK a non-null
            // rendered result replaces the current image, and null leaves it as it was.
            cropOptionsDialog.SetPendingImage(this.currentImage);
            cropOptionsDialog.SelectImageTool();
            

            if (cropOptionsDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                Image temporaryImage = cropOptionsDialog.GetRenderedImage();
                if (temporaryImage != null)
                {
                    this.DisplayImage(cropOptionsDialog.GetRenderedImage());
                    ImageView.ZoomFit();
                }

            }

        }
    }    
}

/// <summary>
/// Turns mouse wheel deltas into whole scroll lines, carrying the remainder between calls in
/// wheelDelta; the checked blocks throw OverflowException instead of wrapping.
/// </summary>
internal sealed class MouseWheelAccumulator
{
    private int wheelDelta;

    public int ComputeWheelLines(MouseEventArgs e)
    {
        checked
        {
            this.wheelDelta =
                (this.wheelDelta + e.Delta);
        }
        // Clamped to at least 1 so the divisions below use a positive number.
        int numberOfTextLinesToMove = Math.Max(
        SystemInformation.MouseWheelScrollLines, 1);
        // With 3 lines per notch, a delta of 50 gives 150 / 120 = 1 line and leaves 50 % 40 = 10
        // for the next call; a full 120 gives 3 lines and leaves 0.
        int ret = checked(this.wheelDelta * numberOfTextLinesToMove) / 120;
        checked
        {
            // Keeps only the part smaller than one line's worth of delta, 120 / lines, with 1 as a
            // floor when lines exceed 120 so the modulus is never zero.
            this.wheelDelta =
                (this.wheelDelta % Math.Max(1, (120 / numberOfTextLinesToMove)));
        }
        return ret;
    }
}
