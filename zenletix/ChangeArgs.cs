using System;

/// <summary>
/// Describes one edit of a document: at an offset, a number of characters removed and a text
/// inserted in their place.
/// </summary>
internal sealed class ChangeArgs : EventArgs
{
    private readonly IDocument document;
    private readonly int offset;
    private readonly int removedLength;
    private readonly string insertedText;

    public ChangeArgs(IDocument document, int offset, int removedLength, string insertedText)
    {
        this.document = document;
        this.offset = offset;
        this.removedLength = removedLength;
        this.insertedText = insertedText;
    }

    public IDocument GetDocument()
    {
        return document;
    }

    public int GetOffset()
    {
        return offset;
    }

    public int GetRemovedLength()
    {
        return removedLength;
    }

    public string GetInsertedText()
    {
        return insertedText;
    }
}
