using System;

/// <summary>
/// Raised when the number of lines of a document changes: the first line touched and how many lines
/// were added (negative when lines were removed).
/// </summary>
internal sealed class ExceptionEventArgs : EventArgs
{
    private readonly IDocument document;
    private readonly int start;
    private readonly int delta;

    public ExceptionEventArgs(IDocument document, int start, int delta)
    {
        this.document = document;
        this.start = start;
        this.delta = delta;
    }

    public IDocument GetDocument()
    {
        return document;
    }

    public int GetStart()
    {
        return start;
    }

    public int GetDelta()
    {
        return delta;
    }
}
