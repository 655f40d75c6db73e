/*
 * Wraps a bitmap for direct pixel access. Lock pins the whole image as 32-bit ARGB for reading and
 * writing and keeps the first scan line's address, and Unlock releases it, so the two calls must
 * come in that order.
 */
using System.Drawing;
using System.Drawing.Imaging;

internal sealed class BitmapAccessor
{
    private Bitmap bitmap;
    private int stride;
    private BitmapData data;
    private unsafe byte* basePointer = null;
    private unsafe Pixel* pixel = null;

    public unsafe BitmapAccessor(Bitmap bitmap)
    {
        this.bitmap = bitmap;
    }

    public unsafe void Lock()
    {
        Rectangle bounds = new Rectangle(Point.Empty, bitmap.Size);
        // Each pixel takes four bytes, so a width of 10 gives 40, and rounding to a multiple of 4
        // leaves it unchanged.
        stride = bounds.Width * sizeof(Pixel);
        if (stride % 4 != 0)
        {
            stride = 4 * (stride / 4 + 1);
        }

        data = bitmap.LockBits(bounds, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
        basePointer = (byte*) data.Scan0.ToPointer();
        // ReadPixel steps before it reads, so its walk starts one pixel before the first.
        pixel = (Pixel*) basePointer - 1;
    }

    public unsafe Color ReadPixel()
    {
        pixel++;
        return Color.FromArgb(pixel->Alpha, pixel->Red, pixel->Green, pixel->Blue);
    }

    /// <summary>
    /// The pixel at column x of row y; rows lie stride bytes apart from the first scan line.
    /// </summary>
    public unsafe Color ReadPixel(int x, int y)
    {
        Pixel* at = (Pixel*) (basePointer + y * stride) + x;
        return Color.FromArgb(at->Alpha, at->Red, at->Green, at->Blue);
    }

    public unsafe void WritePixel(int x, int y, Color color)
    {
        Pixel* at = (Pixel*) (basePointer + y * stride) + x;
        at->Alpha = color.A;
        at->Red = color.R;
        at->Green = color.G;
        at->Blue = color.B;
    }

    public unsafe void Unlock()
    {
        bitmap.UnlockBits(data);
        data = null;
        basePointer = null;
    }

    private struct Pixel
    {
        /// <summary>
        /// Field order matches the blue, green, red, alpha byte layout of Format32bppArgb in
        /// memory.
        /// </summary>
        public byte Blue;
        public byte Green;
        public byte Red;
        public byte Alpha;

        public override string ToString()
        {
            return StringDecoder.Lookup(1450689578) + Alpha + StringDecoder.Lookup(1450689586) + Red + StringDecoder.Lookup(1450689586) + Green + StringDecoder.Lookup(1450689586) + Blue + StringDecoder.Lookup(1450689595);
        }
    }
}
