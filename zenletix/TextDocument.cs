using System;
using System.Collections.Generic;

/// <summary>
/// The other half of the document (TextDocument.Edit.cs holds SetText and AdjustRanges): the text in a
/// GapBuffer, the line table (TextEditor), the undo history, the settings, the read-only flag, the
/// formatter and highlighter, the queued repaint requests and the change events.
/// </summary>
internal sealed partial class TextDocument
{
    private readonly ITextBuffer buffer = new GapBuffer();
    private readonly TextEditor editor;
    private readonly SpanManager spans;
    private readonly UndoManager history = new UndoManager();
    private readonly List<CaretCommand> updateQueue = new List<CaretCommand>();
    private IEditorOptions settings;
    private ITextEditor formatter;
    private bool readOnly;

    private NetworkEventHandler changing;
    private NetworkEventHandler changed;
    private EventHandler textContentChanged;
    private EventHandler updateCommitted;
    private EventHandler<RankedItem> lineLengthChanged;
    private EventHandler<ExceptionEventArgs> lineCountChanged;
    private EventHandler<InsertAction> lineRemoved;

    public TextDocument()
    {
        editor = new TextEditor(this);
        editor.LineRemoved += (sender, e) => { if (lineRemoved != null) lineRemoved(this, e); };
        editor.LineCountChanged += (sender, e) => { if (lineCountChanged != null) lineCountChanged(this, e); };
        editor.LineLengthChanged += (sender, e) => { if (lineLengthChanged != null) lineLengthChanged(this, e); };
        editor.ReplaceAll(string.Empty);
        spans = new SpanManager(this, editor);
    }

    /// <summary>The folding regions of the document.</summary>
    public SpanManager GetGrid()
    {
        return spans;
    }

    /// <summary>
    /// The display row of a document line: the lines before it that no folded region hides. The
    /// last line of a folded region shares the row of its first line, where the painter shows its
    /// rest after the folded box.
    /// </summary>
    public int GetVisibleLine(int line)
    {
        GridCell folded = spans.GetFoldedSpanEndingAt(line);
        if (folded != null)
            return GetVisibleLine(folded.StartLine());
        int visible = 0;
        for (int i = 0; i < line && i < GetLineCount(); i++)
            if (spans.AllSpansFlagged(i) && spans.GetFoldedSpanEndingAt(i) == null)
                visible++;
        return visible;
    }

    /// <summary>
    /// The document line shown at a display row: the reverse of GetVisibleLine. Rows past the text
    /// give the line count.
    /// </summary>
    public int FromVisibleLine(int visibleLine)
    {
        int line = 0;
        while (line < GetLineCount() && GetVisibleLine(line + 1) <= visibleLine)
            line++;
        return line;
    }

    public ISearchProvider GetHighlighter()
    {
        return editor.GetHighlighter();
    }

    private TextItemList items;

    /// <summary>The marked ranges with tooltips.</summary>
    public TextItemList GetItems()
    {
        if (items == null) items = new TextItemList(this);
        return items;
    }

    /// <summary>Throws when position is not a place in the document.</summary>
    internal static void ValidatePosition(IDocument document, TextPosition position)
    {
        if (position.GetLine() < 0 || position.GetLine() >= document.GetLineCount())
            throw new ArgumentOutOfRangeException(nameof(position), position.GetLine(), "line");
        if (position.GetColumn() < 0 || position.GetColumn() > document.GetLine(position.GetLine()).GetLength())
            throw new ArgumentOutOfRangeException(nameof(position), position.GetColumn(), "column");
    }

    public void Register(IEditorOptions options)
    {
        settings = options;
    }

    public IEditorOptions GetSettings()
    {
        return settings;
    }

    public void Register(bool enabled)
    {
        readOnly = enabled;
    }

    public bool IsReadOnly()
    {
        return readOnly;
    }

    public void Register(ITextEditor editor)
    {
        formatter = editor;
    }

    public ITextEditor GetFormatter()
    {
        return formatter;
    }

    public void Register(ISearchProvider provider)
    {
        editor.SetHighlighter(provider);
        Register(new CaretCommand(SelectionScope.WholeTextArea));
        CommitUpdate();
    }

    public int GetLength()
    {
        return buffer.GetLength();
    }

    public char GetChar(int offset)
    {
        return buffer.GetChar(offset);
    }

    public string GetText(int offset, int length)
    {
        char[] text = new char[length];
        for (int index = 0; index < length; index++) text[index] = buffer.GetChar(offset + index);
        return new string(text);
    }

    public string GetText()
    {
        return GetText(0, GetLength());
    }

    /// <summary>The text of a line (without its delimiter) or of any offset/length range.</summary>
    public string Register(ILineInfo line)
    {
        return GetText(line.Row(), line.Column());
    }

    public int GetLineCount()
    {
        return editor.LineCount();
    }

    public LineInfo GetLine(int index)
    {
        return editor.GetLine(index);
    }

    public int GetLineIndex(int offset)
    {
        return editor.LineOf(offset);
    }

    public int GetOffset(int line, int column)
    {
        if (line >= GetLineCount()) return GetLength();
        return GetLine(line).GetOffset() + column;
    }

    /// <summary>The offset of a position.</summary>
    public int Register(TextPosition position)
    {
        return GetOffset(position.GetLine(), position.GetColumn());
    }

    public TextPosition GetPosition(int offset)
    {
        int line = GetLineIndex(offset);
        return new TextPosition(offset - GetLine(line).GetOffset(), line);
    }

    public void Insert(int offset, string text)
    {
        Replace(offset, 0, text);
    }

    public void Remove(int offset, int length)
    {
        Replace(offset, length, string.Empty);
    }

    public void Replace(int offset, int length, string text)
    {
        if (readOnly) return;
        ChangeArgs change = new ChangeArgs(this, offset, length, text);
        if (history.Enabled && (length > 0 || text.Length > 0))
            history.Record(length == 0 ? new TextSpanWriter(this, offset, text)
                : text.Length == 0 ? (EditCommandBase)new TextSpanLengthWriter(this, offset, GetText(offset, length))
                : new ReplaceEditAction(this, offset, GetText(offset, length), text));
        Notify(change);
        buffer.Replace(offset, length, text);
        editor.ReplaceText(offset, length, text);
        NotifyChanged(change);
        Notify(EventArgs.Empty);
    }

    public UndoManager GetUndoStack()
    {
        return history;
    }

    /// <summary>Queues a repaint request; a whole-text request takes the place of all others.</summary>
    public void Register(CaretCommand command)
    {
        if (updateQueue.Count == 1 && updateQueue[0].GetScope() == SelectionScope.WholeTextArea) return;
        if (command.GetScope() == SelectionScope.WholeTextArea) updateQueue.Clear();
        updateQueue.Add(command);
    }

    public List<CaretCommand> GetUpdateQueue()
    {
        return updateQueue;
    }

    /// <summary>Tells the views to run the queued repaint requests.</summary>
    public void CommitUpdate()
    {
        if (updateCommitted != null) updateCommitted(this, EventArgs.Empty);
    }

    private void Notify(ChangeArgs change)
    {
        if (changing != null) changing(this, change);
    }

    private void NotifyChanged(ChangeArgs change)
    {
        if (changed != null) changed(this, change);
    }

    private void Notify(EventArgs e)
    {
        if (textContentChanged != null) textContentChanged(this, e);
    }

    public void SubscribeLookup(NetworkEventHandler handler) { changing += handler; }
    public void UnsubscribeLookup(NetworkEventHandler handler) { changing -= handler; }
    public void SubscribeStatus(NetworkEventHandler handler) { changed += handler; }
    public void UnsubscribeStatus(NetworkEventHandler handler) { changed -= handler; }
    public void SubscribeEvent(EventHandler handler) { textContentChanged += handler; }
    public void UnsubscribeEvent(EventHandler handler) { textContentChanged -= handler; }
    public void SubscribeLookup(EventHandler handler) { updateCommitted += handler; }
    public void UnsubscribeLookup(EventHandler handler) { updateCommitted -= handler; }
    public void SubscribeRanked(EventHandler<RankedItem> handler) { lineLengthChanged += handler; }
    public void UnsubscribeRanked(EventHandler<RankedItem> handler) { lineLengthChanged -= handler; }
    public void SubscribeError(EventHandler<ExceptionEventArgs> handler) { lineCountChanged += handler; }
    public void UnsubscribeError(EventHandler<ExceptionEventArgs> handler) { lineCountChanged -= handler; }
    public void SubscribeInsert(EventHandler<InsertAction> handler) { lineRemoved += handler; }
    public void UnsubscribeInsert(EventHandler<InsertAction> handler) { lineRemoved -= handler; }
}
