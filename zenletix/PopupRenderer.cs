using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Paints a caret popup that steps through a list: a top row with a previous button, the position
/// counter and a next button (only when a counter is given), and the item's text below, in the tooltip
/// colours. The button areas are kept for the popup's mouse clicks.
/// </summary>
internal static class PopupRenderer
{
    private const int Margin = 2;
    private const TextFormatFlags Flags = TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak;

    public static Rectangle PreviousButtonBounds;
    public static Rectangle NextButtonBounds;

    public static Size Measure(Control control, Graphics g, Font font, string counter, string text)
    {
        Rectangle counterBounds;
        Rectangle textBounds;
        return Layout(control, g, font, counter, text, out counterBounds, out textBounds);
    }

    public static void Draw(Control control, Graphics g, Font font, string counter, string text)
    {
        Rectangle counterBounds;
        Rectangle textBounds;
        Layout(control, g, font, counter, text, out counterBounds, out textBounds);
        if (counter != null)
        {
            DrawArrow(g, PreviousButtonBounds, true);
            TextRenderer.DrawText(g, counter, font, counterBounds, SystemColors.InfoText, Flags);
            DrawArrow(g, NextButtonBounds, false);
        }
        TextRenderer.DrawText(g, text, font, textBounds, SystemColors.InfoText, Flags);
    }

    private static Size Layout(Control control, Graphics g, Font font, string counter, string text, out Rectangle counterBounds, out Rectangle textBounds)
    {
        int maxWidth = Screen.GetWorkingArea(control).Width / 2;
        Size textSize = TextRenderer.MeasureText(g, text, font, new Size(maxWidth, int.MaxValue), Flags);
        int y = Margin;
        int rowWidth = 0;
        if (counter != null)
        {
            Size counterSize = TextRenderer.MeasureText(g, counter, font, new Size(maxWidth, int.MaxValue), Flags);
            int button = counterSize.Height;
            PreviousButtonBounds = new Rectangle(Margin, y, button, button);
            counterBounds = new Rectangle(PreviousButtonBounds.Right, y, counterSize.Width, counterSize.Height);
            NextButtonBounds = new Rectangle(counterBounds.Right, y, button, button);
            rowWidth = NextButtonBounds.Right - Margin;
            y += button;
        }
        else
        {
            PreviousButtonBounds = Rectangle.Empty;
            NextButtonBounds = Rectangle.Empty;
            counterBounds = Rectangle.Empty;
        }
        textBounds = new Rectangle(Margin, y, textSize.Width, textSize.Height);
        return new Size(Math.Max(rowWidth, textSize.Width) + 2 * Margin, y + textSize.Height + Margin);
    }

    private static void DrawArrow(Graphics g, Rectangle bounds, bool up)
    {
        int cx = bounds.X + bounds.Width / 2;
        int half = Math.Max(2, bounds.Width / 4);
        int top = bounds.Y + (bounds.Height - half) / 2;
        Point[] points = up
            ? new Point[] { new Point(cx - half, top + half), new Point(cx + half, top + half), new Point(cx, top) }
            : new Point[] { new Point(cx - half, top), new Point(cx + half, top), new Point(cx, top + half) };
        g.FillPolygon(SystemBrushes.InfoText, points);
    }
}
