using System.Drawing;

/// <summary>
/// The other half of StyledRun (StyledRun.Create.cs): a run of one line in one highlighting style, from
/// column start for length characters; a run of one space or one tab is drawn as such.
/// </summary>
internal partial class StyledRun
{
    private IDocument textSource;
    private LineInfo container;
    private int start;
    private int length;
    private ColorStyle style;
    private bool endsLine;

    public int GetLength()
    {
        return length;
    }

    public ColorStyle GetStyle()
    {
        return style;
    }

    public Color GetColor()
    {
        return style.GetForeground();
    }

    public string GetText()
    {
        return textSource.GetText(container.GetOffset() + start, length);
    }

    public bool IsBold()
    {
        return style.IsBold();
    }

    /// <summary>The highlighting styles carry bold and italic only, so no run is underlined.</summary>
    public bool IsUnderlined()
    {
        return false;
    }

    public SegmentKind GetKind()
    {
        if (length == 1)
        {
            char c = textSource.GetChar(container.GetOffset() + start);
            if (c == ' ') return SegmentKind.Space;
            if (c == '\t') return SegmentKind.Tab;
        }
        return SegmentKind.Text;
    }

    /// <summary>The font of the style, or null when the style uses the plain font.</summary>
    public Font GetFont(StyleKey key)
    {
        if (!style.IsBold() && !style.IsItalic()) return null;
        return key.GetFont(style.IsBold(), style.IsItalic());
    }
}
