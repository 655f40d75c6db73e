using System.Drawing;

/// <summary>
/// The editor font in its four cuts (regular, bold, italic, bold italic) that the highlighting
/// styles pick from.
/// </summary>
internal sealed class StyleKey
{
    private readonly Font regular;
    private readonly Font bold;
    private readonly Font italic;
    private readonly Font boldItalic;

    public StyleKey(Font font)
    {
        regular = font;
        bold = new Font(font, FontStyle.Bold);
        italic = new Font(font, FontStyle.Italic);
        boldItalic = new Font(font, FontStyle.Bold | FontStyle.Italic);
    }

    public Font DefaultFont()
    {
        return regular;
    }

    public Font GetFont(bool isBold, bool isItalic)
    {
        if (isBold) return isItalic ? boldItalic : bold;
        return isItalic ? italic : regular;
    }
}
