using System.Drawing;

/// <summary>
/// What the line painter (TextBlock) reads of a run: its text and its style's weight and colour.
/// </summary>
internal partial class StyledRun
{
    public string GetText()
    {
        return textSource.GetText(container.GetOffset() + start, length);
    }

    public bool IsBold()
    {
        return style.IsBold();
    }

    public Color GetColor()
    {
        return style.GetForeground();
    }
}
