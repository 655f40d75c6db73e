/*
 * Pixel effects on bitmaps.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

internal static class BitmapUtil
{
    /// <summary>
    /// Pixelates the bitmap in place: every cell of cellSize x cellSize pixels takes one colour,
    /// the average of the cell (sampleCenter false) or the colour of its centre pixel (true).
    /// </summary>
    public static void ApplyEffect(Bitmap bitmap, short cellSize, bool sampleCenter)
    {
        int cell = Math.Max(1, (int)cellSize);
        Rectangle area = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
        BitmapData data = bitmap.LockBits(area, ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
        int stride = data.Stride;
        byte[] pixels = new byte[stride * bitmap.Height];
        Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
        for (int top = 0; top < bitmap.Height; top += cell)
        {
            int bottom = Math.Min(bitmap.Height, top + cell);
            for (int left = 0; left < bitmap.Width; left += cell)
            {
                int right = Math.Min(bitmap.Width, left + cell);
                long b = 0, g = 0, r = 0, a = 0;
                if (sampleCenter)
                {
                    int i = ((top + bottom) / 2) * stride + ((left + right) / 2) * 4;
                    b = pixels[i]; g = pixels[i + 1]; r = pixels[i + 2]; a = pixels[i + 3];
                }
                else
                {
                    int count = (bottom - top) * (right - left);
                    for (int y = top; y < bottom; y++)
                        for (int x = left; x < right; x++)
                        {
                            int i = y * stride + x * 4;
                            b += pixels[i]; g += pixels[i + 1]; r += pixels[i + 2]; a += pixels[i + 3];
                        }
                    b /= count; g /= count; r /= count; a /= count;
                }
                for (int y = top; y < bottom; y++)
                    for (int x = left; x < right; x++)
                    {
                        int i = y * stride + x * 4;
                        pixels[i] = (byte)b; pixels[i + 1] = (byte)g; pixels[i + 2] = (byte)r; pixels[i + 3] = (byte)a;
                    }
            }
        }
        Marshal.Copy(pixels, 0, data.Scan0, pixels.Length);
        bitmap.UnlockBits(data);
    }
}
