using System;

/// <summary>
/// Finds the bracket that matches the one at a given offset.
/// </summary>
internal sealed class BracketMatcher
{
    private char openChar;
    private char closeChar;

    /// <summary>
    /// Creates a new BracketMatcher object.
    /// </summary>
    public BracketMatcher(char openChar, char closeChar)
    {
        this.openChar = openChar;
        this.closeChar = closeChar;
    }

    public char GetOpenChar()
    {
        return openChar;
    }

    public void SetOpenChar(char value)
    {
        openChar = value;
    }

    public char GetCloseChar()
    {
        return closeChar;
    }

    public void SetCloseChar(char value)
    {
        closeChar = value;
    }

    /// <summary>
    /// Finds the matching bracket for the bracket at the given offset.
    /// </summary>
    /// <returns>The match, or null if there is none.</returns>
    public SearchMatch FindMatch(IDocument document, int offset)
    {
        int index = document.GetSettings().GetDirection() == TextDirection.Backward ? offset : offset + 1;

        char current = document.GetChar(Math.Max(0, Math.Min(document.GetLength() - 1, index)));
        TextPosition position = document.GetPosition(index);

        if (current == openChar)
        {
            if (index < document.GetLength())
            {
                int match = WordSelector.FindClosing(document, index + 1, openChar, closeChar);
                if (match >= 0)
                    return new SearchMatch(document.GetPosition(match), position);
            }
        }
        else if (current == closeChar)
        {
            if (index > 0)
            {
                int match = WordSelector.FindOpening(document, index - 1, openChar, closeChar);
                if (match >= 0)
                    return new SearchMatch(document.GetPosition(match), position);
            }
        }

        return null;
    }
}
