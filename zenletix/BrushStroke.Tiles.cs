/*
 * The second half of BrushStroke's panel and renderer: the stamp choice is kept in the settings,
 * each stamp is a tinted copy of the chosen stamp picture, and the stroke is drawn tile by tile.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

internal sealed partial class BrushStroke
{
    /// <summary>The area of all stamps, for the hover frame.</summary>
    protected override RectangleF GetFrame()
    {
        RectangleF frame = RectangleF.Empty;
        foreach (Tile tile in history)
            frame = frame.IsEmpty ? tile.Bounds : RectangleF.Union(frame, tile.Bounds);
        return frame;
    }

    private sealed partial class ModeSelectorPanel
    {
        private void RB_Click(object sender, EventArgs e)
        {
            this.WriteSetting(StringDecoder.Lookup(1450683403), this.primaryRadio.Checked ? 1 : 2);
            this.RaiseChanged();
        }
    }

    public sealed partial class TileState
    {
        /// <summary>
        /// A stamp of the given logical size, rendered at the view's zoom: the stroke's stamp picture
        /// with every pixel set to the stroke colour, its alpha scaled by the picture's alpha.
        /// </summary>
        public static Bitmap Render(BrushStroke stroke, SizeF size, BrushCache view)
        {
            float zoom = view != null ? view.GetZoomFactor() : 1f;
            int width = Math.Max(1, (int)(size.Width * zoom + 0.5f));
            int height = Math.Max(1, (int)(size.Height * zoom + 0.5f));
            Bitmap result = new Bitmap(width, height);
            Color color = stroke.GetColor();
            ColorMatrix tint = new ColorMatrix(new float[][] {
                new float[] { 0, 0, 0, 0, 0 },
                new float[] { 0, 0, 0, 0, 0 },
                new float[] { 0, 0, 0, 0, 0 },
                new float[] { 0, 0, 0, color.A / 255f, 0 },
                new float[] { color.R / 255f, color.G / 255f, color.B / 255f, 0, 1 } });
            using (Bitmap stamp = stroke.GetStampImage())
            using (Graphics graphics = Graphics.FromImage(result))
            using (ImageAttributes attributes = new ImageAttributes())
            {
                if (stamp != null)
                {
                    attributes.SetColorMatrix(tint);
                    graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                    graphics.DrawImage(stamp, new Rectangle(0, 0, width, height), 0, 0, stamp.Width, stamp.Height, GraphicsUnit.Pixel, attributes);
                }
            }
            return result;
        }

        /// <summary>The display area the tile covers in either view (where the canvas must repaint it).</summary>
        public static Rectangle Render(BrushCache view, Tile tile, BrushCache previous)
        {
            PointF bottomRight = new PointF(tile.Bounds.Right, tile.Bounds.Bottom);
            Rectangle area = ToScreenRectangle(tile.Bounds.Location, bottomRight, view);
            return Rectangle.Union(area, ToScreenRectangle(tile.Bounds.Location, bottomRight, previous));
        }

        protected override void DrawShape(Graphics graphics, BrushCache view)
        {
            cache = view;
            foreach (Tile tile in owner.history)
                graphics.DrawImage(tile.Image, ToScreenRectangle(tile.Bounds.Location, new PointF(tile.Bounds.Right, tile.Bounds.Bottom), view));
        }
    }
}
