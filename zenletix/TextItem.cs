using System;
using System.Collections.Generic;

/// <summary>A marked range of the document that carries a tooltip text.</summary>
internal sealed class TextItem
{
    private readonly int offset;
    private readonly int length;
    private readonly string text;

    public TextItem(int offset, int length, string text)
    {
        this.offset = offset;
        this.length = length;
        this.text = text;
    }

    public string GetText()
    {
        return text;
    }

    /// <summary>True when the item covers the offset.</summary>
    public bool Covers(int position)
    {
        return position >= offset && position < offset + length;
    }
}

/// <summary>The marked ranges of a document; the mouse handler asks for the ones under the pointer.</summary>
internal sealed class TextItemList
{
    private readonly IDocument document;
    private readonly List<TextItem> items = new List<TextItem>();

    public TextItemList(IDocument document)
    {
        this.document = document;
    }

    public void Add(TextItem item)
    {
        items.Add(item);
    }

    /// <summary>The items that cover a position.</summary>
    public List<TextItem> FindItems(TextPosition position)
    {
        List<TextItem> found = new List<TextItem>();
        if (position.GetLine() < 0 || position.GetLine() >= document.GetLineCount()) return found;
        int offset = document.Register(position);
        foreach (TextItem item in items)
            if (item.Covers(offset)) found.Add(item);
        return found;
    }
}
