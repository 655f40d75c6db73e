using System.Collections.Generic;
using System.Drawing;

/// <summary>
/// Solid brushes shared by colour, made once and kept for the life of the program.
/// </summary>
internal static class PenBrushCache
{
	private static readonly Dictionary<Color, Brush> brushes = new Dictionary<Color, Brush>();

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
}
