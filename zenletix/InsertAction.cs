using System;

/// <summary>
/// Names a line of a document; raised when a line leaves the document's line table.
/// </summary>
internal class InsertAction : EventArgs
{
    private readonly IDocument document;
    private readonly LineInfo line;

    public InsertAction(IDocument document, LineInfo line)
    {
        this.document = document;
        this.line = line;
    }

    public IDocument GetText()
    {
        return document;
    }

    public LineInfo GetDetail()
    {
        return line;
    }
}
