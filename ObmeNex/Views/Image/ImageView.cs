/*
 * Shows a picture in a zoomable control inside the viewer framework and implements its open, save,
 * copy, print and zoom commands, plus rotate, resize and crop from the toolbar. Every edit builds
 * a new image and assigns it through the Image property. That property updates the field that
 * save, copy and later edits read, and it also reloads the zoom control, so the shown and saved
 * picture stay in step. Zoom in and out focus the control and inject a system mouse-wheel event.
 * Saving picks the format from the target file's extension.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using ObmeNex.Views.Core;
using ImageZoom;
using zenletix;

namespace ObmeNex.Views.Image
{
    using Image = System.Drawing.Image;

    [SupportedExtensions(new string[] { "JPEG", "JPG", "PNG", "GIF", "BMP", "TIFF", "TIF", })]
    [ExtensionsGroupName("Pictures")]
    public partial class ImageView : Viewer
    {
        #region Native methods

        // http://www.pinvoke.net/default.aspx/user32/mouse_event.html

        [Flags]
        public enum MouseEventFlags : uint
        {
            LEFTDOWN = 0x00000002,
            LEFTUP = 0x00000004,
            MIDDLEDOWN = 0x00000020,
            MIDDLEUP = 0x00000040,
            MOVE = 0x00000001,
            ABSOLUTE = 0x00008000,
            RIGHTDOWN = 0x00000008,
            RIGHTUP = 0x00000010,
            /// <summary>
            /// Only WHEEL is used here, and with it the dwData argument carries the signed wheel
            /// amount.
            /// </summary>
            WHEEL = 0x00000800,
            XDOWN = 0x00000080,
            XUP = 0x00000100
        }

        public enum MouseEventDataXButtons : uint
        {
            XBUTTON1 = 0x00000001,
            XBUTTON2 = 0x00000002
        }

        private sealed class NativeMethods
        {
            [DllImport("user32.dll")]
            public static extern void mouse_event(uint dwFlags, uint dx, uint dy, int dwData, UIntPtr dwExtraInfo);
        }


        #endregion


        public ImageView()
        {
            InitializeComponent();

            imageZoom1.BorderStyle = System.Drawing.Pens.Transparent;
        }


        Image currentImage = null;
        public Image Image
        {

            get
            {
                return currentImage;
            }
            set
            {
                currentImage = value;
                imageZoom1.LoadImage(value);

            }
        }

        public override void  Open(string filePath)
        {
            base.OpenFilePath = filePath;
 	         
            // A 1×1 placeholder replaces the shown image before reading, so if the read or decode
            // below throws, the view does not keep showing the previous file.
            this.Image = new Bitmap(1, 1);
            // Decoding from an in-memory copy leaves the file on disk unlocked, so Save can later
            // overwrite OpenFilePath; the MemoryStream stays open because GDI+ needs its source
            // stream for the image's lifetime.
            byte[] bytes = File.ReadAllBytes(filePath);
            this.Image = Image.FromStream(new MemoryStream(bytes));
            
        }

        public override void Copy()
        {
            base.Copy();
            if (Image != null)
            {
                Clipboard.SetImage(Image);
            }
        }
        public override void ZoomIn()
        {
            base.ZoomIn();
            imageZoom1.Focus(); // for mouse
            // Zoom is driven by an injected system wheel event rather than a direct call, so the
            // zoom control must hold focus to receive it; positive wheel data means a forward
            // turn.
            NativeMethods.mouse_event((uint)MouseEventFlags.WHEEL, 0, 0, 2, UIntPtr.Zero);
        }

        public override void ZoomOut()
        {
            base.ZoomOut();
            imageZoom1.Focus(); // for mouse
            // The same injected wheel event with negative data zooms the other way.
            NativeMethods.mouse_event((uint)MouseEventFlags.WHEEL, 0, 0, -2, UIntPtr.Zero);
        }
        public override void ZoomReset()
        {
            base.ZoomReset();
            imageZoom1.ZoomToCurrentPage();
        }


        public override void Print()
        {
            base.Print();
            // Prints every page of the zoom control, indices 0 through PageCount - 1.
            imageZoom1.PrintPage(0, imageZoom1.PageCount - 1, true);
        }

        public override void PrintNow()
        {
            base.PrintNow();
        }



        #region Behavior


        public override bool SupportsSave
        {
            get
            {
                return true;
            }
            
        }


        public override bool SupportsSaveAs
        {
            get
            {
                return true;
            }
            
        }

        public override void Save()
        {
           // Overwrites the opened file with the current, possibly edited, image in the format its
           // extension implies, or JPEG when the extension is not recognized.
           ImageSaver.SaveImageDetectFormat(currentImage, OpenFilePath);
        }

        public override void SaveAs()
        {
            // The dialog opens on the bare name and lists the opened file's format first; by
            // default it appends the chosen filter's extension, and that extension then decides
            // the written format.
            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(OpenFilePath);
            saveFileDialog1.Filter = ImageSaver.GetSaveDialogFilter(OpenFilePath);

            if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                ImageSaver.SaveImageDetectFormat(currentImage, saveFileDialog1.FileName);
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
            get
            {
                return true;
            }

        }

        public override bool SupportsZoom
        {
            get
            {
                return true;
            }

        }

        #endregion



        // Returns a new bitmap just large enough to hold the image rotated by angle degrees; the
        // source image is not modified.
        public static Bitmap RotateImage(Image image, double angle, bool highDetail)
        {
            if (image == null)
                throw new ArgumentNullException("image");

            double imgWidth = image.Width;
            double imgHeight = image.Height;

            // Degrees become radians, and negative angles are raised by full turns, so -90 becomes
            // 3π/2 (270°).
            double angleRad = (angle * Math.PI) / 180;

            // bring the angle into the 0..2PI range
            while (angleRad < 0)
            {
                angleRad += (2.0 * Math.PI);
            }

            double widthA;
            double widthB;
            double heightA;
            double heightB;

            // The bounding box is |cos|·W + |sin|·H wide and |sin|·W + |cos|·H tall. Both branches
            // compute the same products but store them in different parts, so the destination
            // points below can reuse them per quadrant. For example, 400×300 at 90° takes the else
            // branch: widthA is 300, heightA is 400, and widthB and heightB are near 0, so the
            // canvas is 300×400.
            if (((angleRad >= 0) && (angleRad < Math.PI / 2)) ||
                ((angleRad >= Math.PI) && (angleRad < (3 * Math.PI / 2))))
            {
                widthA = Math.Abs(Math.Cos(angleRad)) * imgWidth;
                heightB = Math.Abs(Math.Sin(angleRad)) * imgWidth;
                heightA = Math.Abs(Math.Cos(angleRad)) * imgHeight;
                widthB = Math.Abs(Math.Sin(angleRad)) * imgHeight;
            }
            else
            {
                widthA = Math.Abs(Math.Sin(angleRad)) * imgHeight;
                heightB = Math.Abs(Math.Cos(angleRad)) * imgHeight;
                heightA = Math.Abs(Math.Sin(angleRad)) * imgWidth;
                widthB = Math.Abs(Math.Cos(angleRad)) * imgWidth;
            }

            double newWidth = widthA + widthB;
            double newHeight = heightA + heightB;

            // Casting truncates, so a 250×250 image at 45° gets a 353.55 box cut to 353, and the
            // rotated corners can lose up to a pixel.
            int canvasWidth = (int)newWidth;
            int canvasHeight = (int)newHeight;

            Bitmap result = new Bitmap(canvasWidth, canvasHeight);
            using (Graphics g = Graphics.FromImage(result))
            {
                g.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                // highDetail trades speed for smoother edges; both toolbar handlers pass false.
                if (highDetail)
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                }
                else
                {
                    g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.None;
                    g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Low;
                }

                PointF[] destinationPoints;

                // The three points are where the source's upper-left, upper-right and lower-left
                // corners land, and DrawImage maps the image onto the parallelogram they define.
                if (angleRad >= 0 && angleRad < Math.PI / 2)
                {
                    destinationPoints = new PointF[] {
																  new PointF((float)widthB, 0), // destination for upper-left point of original
																  new PointF((float)newWidth, (float)heightB), 	// destination for upper-right point of original
																  new PointF(0, (float)heightA) }; // destination for lower-left point of original
                }
                else if (angleRad >= Math.PI / 2 && angleRad < Math.PI)
                {
                    // For the 400×300 case at 90°, upper-left lands at (300, 0), upper-right at
                    // (300, 400) and lower-left at (0, 0), so the top edge runs down the right
                    // side, which is a clockwise turn.
                    destinationPoints = new PointF[] {
																  new PointF((float)newWidth, (float)heightB), // destination for upper-left point of original
																  new PointF((float)widthA, (float)newHeight), 	// destination for upper-right point of original
																  new PointF((float)widthB, 0) }; // destination for lower-left point of original
                }
                else if (angleRad >= Math.PI && angleRad < 3 * Math.PI / 2)
                {
                    destinationPoints = new PointF[] {
																  new PointF((float)widthA, (float)newHeight), // destination for upper-left point of original
																  new PointF(0, (float)heightA), 	// destination for upper-right point of original
																  new PointF((float)newWidth, (float)heightB) }; // destination for lower-left point of original
                }
                else
                {
                    destinationPoints = new PointF[] {
																  new PointF(0, (float)heightA), // destination for upper-left point of original
																  new PointF((float)widthB, 0), 	// destination for upper-right point of original
																  new PointF((float)widthA, (float)newHeight) }; // destination for lower-left point of original
                }

                g.DrawImage(image, destinationPoints);

            }

            return result;
        }


        private void rotateClockwisebarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Rotates a clone, then assigns the result through the Image property, which updates
            // both the stored image and the zoom control.
            Image newImage;
            using (Image source = currentImage.Clone() as Image)
            {
                newImage = RotateImage(source, 90, false);
            }
            this.Image = newImage;
        }

        private void rotateCounterClockwiseBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            Image newImage;
            using (Image source = currentImage.Clone() as Image)
            {
                newImage = RotateImage(source, -90, false);
            }
            // -90 normalizes to 270° and falls into the last quadrant branch, giving a
            // counterclockwise turn.
            this.Image = newImage;
        }

        private void resizeBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {


            // The dialog starts from the current size and is disposed when the handler ends,
            // whether or not the user confirms.
            using (ImageResizeForm frm = new ImageResizeForm()
            {
                OriginalWidth = currentImage.Width,
                OriginalHeight = currentImage.Height
            })
            {

                if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {


                    Bitmap newBitmap = new Bitmap(frm.NewWidth, frm.NewHeight);

                    using (Graphics graphic = Graphics.FromImage(newBitmap))
                    {
                        graphic.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                        graphic.PixelOffsetMode = System.Drawing.Drawing2D.PixelOffsetMode.HighQuality;
                        // The whole image is stretched into the new rectangle, so width and height
                        // scale independently, and the aspect ratio holds only if the dialog's
                        // values keep it.
                        graphic.DrawImage(currentImage, new Rectangle(0, 0, frm.NewWidth, frm.NewHeight));
                    }

                    this.Image = newBitmap;

                    imageZoom1.ZoomFit();
                }
            }
        }

        private void cropBarButtonItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            using (ImageEditorForm zenletix = new ImageEditorForm() { BackColor = BackColor })
            {
                zenletix.SetPendingImage(this.currentImage);
                zenletix.SelectImageTool();

                if (zenletix.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {

                    Image cropedImage = zenletix.GetRenderedImage();
                    // Only a non-null cropped result replaces the image; cancelling or a null
                    // result leaves the current picture as it was, and the view is refit only
                    // after a replacement.
                    if (cropedImage != null)
                    {
                        this.Image = zenletix.GetRenderedImage();
                        imageZoom1.ZoomFit();
                    }
                }
            }
        }




    }
}
