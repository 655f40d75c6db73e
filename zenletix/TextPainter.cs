/*
 * Draws outlined text. The glyphs become a path whose edge is stroked with a round-jointed 4-unit
 * pen, then the text is filled on top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

static class TextPainter {
    public static void DrawOutlinedText(Graphics grphcs, Font font, Brush textBrush, Brush strokeBrush, String text, Single x, Single y) {
        // These settings stay on grphcs after the call returns.
        grphcs.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
        grphcs.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
        System.Drawing.Drawing2D.GraphicsPath grphPath = new System.Drawing.Drawing2D.GraphicsPath();
        grphPath.AddString(text, font.FontFamily, (int)font.Style, font.Size, new PointF(x, y), StringFormat.GenericTypographic);
        Pen pen = new Pen(strokeBrush, 4) {
            LineJoin = System.Drawing.Drawing2D.LineJoin.Round,
            EndCap = System.Drawing.Drawing2D.LineCap.Round,
            StartCap = System.Drawing.Drawing2D.LineCap.Round
        };
        grphcs.DrawPath(pen, grphPath);
        pen.Dispose();
        grphPath.Dispose();
        // Drawn after the stroke, so the fill covers the pen's inner half. Both steps use the same
        // typographic format.
        grphcs.DrawString(text, font, textBrush, x, y, StringFormat.GenericTypographic);
    }
}
