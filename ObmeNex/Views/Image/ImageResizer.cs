/*
 * Scales an image by a whole-number percentage into a new bitmap using bilinear interpolation,
 * leaving the source image unchanged.
 */
using System.Drawing;

namespace ObmeNex.Views.Image
{
    using Image = System.Drawing.Image;

    public class ImageResizer
    {
        public static Image Resize(Image img, int percentage)
        {
            int width = img.Width;
            int height = img.Height;

            // Integer math truncates: a 250-pixel width at 33 percent gives 8250 / 100 = 82.
            int newWidth = System.Math.Max(1, width * percentage / 100);
            int newHeight = System.Math.Max(1, height * percentage / 100);

            Bitmap resimg = new Bitmap(newWidth, newHeight);

            Graphics graphic = Graphics.FromImage(resimg);
            graphic.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
            graphic.DrawImage(img, 0, 0, newWidth, newHeight);
            graphic.Dispose();
            return resimg;
        }
    }
}
