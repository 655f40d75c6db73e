using System;

/// <summary>
/// The key commands' side of EditContext: the desired column of up/down moves, whether a command
/// leaves the selection standing, and the bracket that matches the one beside the caret.
/// </summary>
internal sealed partial class EditContext
{
    private static readonly BracketMatcher[] bracketMatchers =
    {
        new BracketMatcher('(', ')'), new BracketMatcher('[', ']'), new BracketMatcher('{', '}')
    };

    private int desiredColumn;
    private ClipboardController clipboardHandler;

    /// <summary>Cut, copy, paste and select all of this text area.</summary>
    public ClipboardController GetClipboardHandler()
    {
        if (clipboardHandler == null) clipboardHandler = new ClipboardController(this);
        return clipboardHandler;
    }

    /// <summary>True when the document may be edited.</summary>
    public bool IsEditable()
    {
        return !GetDocument().IsReadOnly();
    }

    /// <summary>True when the text at the position may not be edited.</summary>
    public bool IsProtectedAt(TextPosition position)
    {
        return !CanModify(GetDocument().Register(position));
    }

    /// <summary>Remembers the caret column as the one later up and down moves aim for.</summary>
    public void SetDesiredColumn()
    {
        desiredColumn = controller.GetColumn();
    }

    public void SetDesiredColumn(int column)
    {
        desiredColumn = column;
    }

    /// <summary>Moves the caret on its line to the desired column (as far as the line reaches).</summary>
    public void SetCaretToDesiredColumn()
    {
        controller.SetColumn(Math.Min(desiredColumn, GetDocument().GetLine(controller.GetRow()).GetLength()));
    }

    /// <summary>Inserts text at the caret and puts the caret after it.</summary>
    public void InsertString(string text)
    {
        int offset = controller.Offset();
        GetDocument().Insert(offset, text);
        controller.SetPosition(GetDocument().GetPosition(offset + text.Length));
    }

    /// <summary>Overwrites the character at the caret (inserts at a line end) and moves past it.</summary>
    public void ReplaceChar(char c)
    {
        int offset = controller.Offset();
        LineInfo line = GetDocument().GetLine(controller.GetRow());
        int length = offset < line.GetOffset() + line.GetLength() ? 1 : 0;
        GetDocument().Replace(offset, length, c.ToString());
        controller.SetPosition(GetDocument().GetPosition(offset + 1));
    }

    /// <summary>Sets whether the selection is cleared after the running key command.</summary>
    public void SetAutoClearSelection(bool clearSelection)
    {
        autoClearSelection = clearSelection;
    }

    /// <summary>The bracket pair at the caret (the bracket beside it and its match), or null.</summary>
    public SearchMatch GetBracketMatch()
    {
        IDocument document = GetDocument();
        int offset = controller.Offset() - 1;
        bool backward = GetSettings().GetDirection() == TextDirection.Backward;
        if ((backward && offset < 0) || (!backward && offset + 1 >= document.GetLength()))
        {
            return null;
        }
        foreach (BracketMatcher matcher in bracketMatchers)
        {
            SearchMatch match = matcher.FindMatch(document, offset);
            if (match != null)
            {
                return match;
            }
        }
        return null;
    }
}
