using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// Paints the text of a tip window: an optional count line ("1 of 3") above the description, in the
/// tooltip colours, and sizes the window to fit the text (no wider than the screen allows).
/// </summary>
internal static class OverlayRenderer
{
    private const int Margin = 2;
    private const TextFormatFlags Flags = TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak;

    public static Size DrawText(Control control, Graphics g, Font font, string countMessage, string description)
    {
        int maxWidth = Screen.GetWorkingArea(control).Width / 2;
        Size count = string.IsNullOrEmpty(countMessage) ? Size.Empty : TextRenderer.MeasureText(g, countMessage, font, new Size(maxWidth, int.MaxValue), Flags);
        Size text = TextRenderer.MeasureText(g, description, font, new Size(maxWidth, int.MaxValue), Flags);
        Size size = new Size(Math.Max(count.Width, text.Width) + 2 * Margin, count.Height + text.Height + 2 * Margin);
        if (control.ClientSize != size) control.ClientSize = size;

        int y = Margin;
        if (count.Height > 0)
        {
            TextRenderer.DrawText(g, countMessage, font, new Rectangle(Margin, y, count.Width, count.Height), SystemColors.InfoText, Flags);
            y += count.Height;
        }
        TextRenderer.DrawText(g, description, font, new Rectangle(Margin, y, text.Width, text.Height), SystemColors.InfoText, Flags);
        return size;
    }
}
