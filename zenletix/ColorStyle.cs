using System.Drawing;
using System.Globalization;

/// <summary>
/// The other half of ColorStyle (ColorStyle.Xml.cs): the foreground colour, the #RRGGBB parser and the
/// accessors of a highlighting style.
/// </summary>
partial class ColorStyle
{
	Color foreground = Color.Black;

	static Color ParseColor(string value)
	{
		return Color.FromArgb(int.Parse(value.Substring(1, 2), NumberStyles.HexNumber),
			int.Parse(value.Substring(3, 2), NumberStyles.HexNumber),
			int.Parse(value.Substring(5, 2), NumberStyles.HexNumber));
	}

	public Color GetForeground()
	{
		return foreground;
	}

	public Color GetBackground()
	{
		return background;
	}

	public bool IsBold()
	{
		return isBold;
	}

	public bool IsItalic()
	{
		return isItalic;
	}
}
