using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

/// <summary>
/// Solid brushes and pens shared by colour, and dotted pens by their pair of colours, made once and
/// kept for the life of the program.
/// </summary>
internal static class PenBrushCache
{
	private static readonly Dictionary<Color, Brush> brushes = new Dictionary<Color, Brush>();
	private static readonly Dictionary<Color, Pen> pens = new Dictionary<Color, Pen>();
	private static readonly Dictionary<KeyValuePair<Color, Color>, Pen> hatchPens = new Dictionary<KeyValuePair<Color, Color>, Pen>();

	public static Brush GetBrush(Color color)
	{
		Brush brush;
		if (!brushes.TryGetValue(color, out brush))
		{
			brush = new SolidBrush(color);
			brushes[color] = brush;
		}
		return brush;
	}

	public static Pen GetPen(Color color)
	{
		Pen pen;
		if (!pens.TryGetValue(color, out pen))
		{
			pen = new Pen(color);
			pens[color] = pen;
		}
		return pen;
	}

	/// <summary>A pen whose pixels alternate between the foreground and the background colour.</summary>
	public static Pen GetHatchPen(Color foreground, Color background)
	{
		KeyValuePair<Color, Color> key = new KeyValuePair<Color, Color>(foreground, background);
		Pen pen;
		if (!hatchPens.TryGetValue(key, out pen))
		{
			pen = new Pen(new HatchBrush(HatchStyle.Percent50, foreground, background));
			hatchPens[key] = pen;
		}
		return pen;
	}
}
