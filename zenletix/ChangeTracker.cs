using System;

/// <summary>
/// The selection state of a text area: the pending anchor position a selection grows from. A
/// change to the document drops the pending position, since it may no longer exist.
/// </summary>
sealed partial class ChangeTracker
{
    private readonly IDocument document;
    private TextPosition pendingValue = TextPosition.Empty;

    public ChangeTracker(IDocument document)
    {
        this.document = document;
        document.SubscribeLookup(new NetworkEventHandler(Document_Changed));
    }

    private void Document_Changed(object sender, ChangeArgs e)
    {
        Reset();
    }

    /// <summary>Forgets the pending position.</summary>
    public void Reset()
    {
        pendingValue = TextPosition.Empty;
    }

    public void Dispose()
    {
        document.UnsubscribeLookup(new NetworkEventHandler(Document_Changed));
    }

    /// <summary>True when the text of a selection may not be edited: the document is read-only.</summary>
    public static bool IsReadOnly(IDocument document, ISelection selection)
    {
        return document.IsReadOnly();
    }
}
