/// <summary>
/// A pair of positions found in a document.
/// </summary>
internal sealed class SearchMatch
{
    private TextPosition start;
    private TextPosition end;

    /// <summary>
    /// Creates a new SearchMatch object.
    /// </summary>
    public SearchMatch(TextPosition start, TextPosition end)
    {
        this.start = start;
        this.end = end;
    }

    public TextPosition GetStart()
    {
        return start;
    }

    public void SetStart(TextPosition value)
    {
        start = value;
    }

    public TextPosition GetEnd()
    {
        return end;
    }

    public void SetEnd(TextPosition value)
    {
        end = value;
    }
}
