/*
 * Contract for an editable text document: queries by character offset, line and line/column; edits
 * through Insert, Replace and Remove; and Subscribe/Unsubscribe pairs for its events. Register
 * overloads attach options, an editor and a search provider, and also take a line, a position or a
 * CaretCommand. GetUpdateQueue exposes a List<CaretCommand> alongside CommitUpdate.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

internal interface IDocument
{
	void Register(IEditorOptions options);
	void Register(bool enabled);
	void Register(ITextEditor editor);
	void Register(ISearchProvider provider);
	/// <summary>
	/// GetLineIndex gives a document line; GetVisibleLine and FromVisibleLine convert between
	/// document and visible-line numbering.
	/// </summary>
	int GetLineIndex(int position);
	int GetVisibleLine(int position);
	SpanManager GetGrid();
	/// <summary>
	/// GetOffset and GetPosition convert between line/column pairs and character offsets in
	/// opposite directions.
	/// </summary>
	int GetOffset(int line, int column);
	[MethodImpl(MethodImplOptions.Synchronized)]
	void SubscribeRanked(EventHandler<RankedItem> handler);
	[MethodImpl(MethodImplOptions.Synchronized)]
	void UnsubscribeRanked(EventHandler<RankedItem> handler);
	[MethodImpl(MethodImplOptions.Synchronized)]
	void SubscribeError(EventHandler<ExceptionEventArgs> handler);
	[MethodImpl(MethodImplOptions.Synchronized)]
	void UnsubscribeError(EventHandler<ExceptionEventArgs> handler);
	[MethodImpl(MethodImplOptions.Synchronized)]
	void SubscribeInsert(EventHandler<InsertAction> handler);
	[MethodImpl(MethodImplOptions.Synchronized)]
	void UnsubscribeInsert(EventHandler<InsertAction> handler);
	/// <summary>
	/// Edits address text by character offset; Replace and Remove also take a length counted from
	/// that offset.
	/// </summary>
	void SetText(string text);
	int GetLength();
	void Insert(int position, string text);
	void Replace(int position, int length, string text);
	/// <summary>
	/// These Register overloads differ in result: string for an ILineInfo, int for a TextPosition,
	/// nothing for a CaretCommand.
	/// </summary>
	string Register(ILineInfo line);
	int Register(TextPosition position);
	void Register(CaretCommand command);
	/// <summary>
	/// Accepts a list of any ILineInfo type together with one ChangeArgs describing the edit.
	/// </summary>
	void AdjustRanges<T>(List<T> ranges, ChangeArgs change) where T : ILineInfo;
	[MethodImpl(MethodImplOptions.Synchronized)]
	void SubscribeEvent(EventHandler handler);
	[MethodImpl(MethodImplOptions.Synchronized)]
	void UnsubscribeEvent(EventHandler handler);
	/// <summary>
	/// Status and Lookup events use NetworkEventHandler, whose payload is a ChangeArgs.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	void SubscribeStatus(NetworkEventHandler handler);
	[MethodImpl(MethodImplOptions.Synchronized)]
	void UnsubscribeStatus(NetworkEventHandler handler);
	[MethodImpl(MethodImplOptions.Synchronized)]
	void SubscribeLookup(NetworkEventHandler handler);
	[MethodImpl(MethodImplOptions.Synchronized)]
	void UnsubscribeLookup(NetworkEventHandler handler);
	/// <summary>
	/// SubscribeLookup is overloaded: this one takes a plain EventHandler, the one above a
	/// NetworkEventHandler, so pass the matching type.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	void SubscribeLookup(EventHandler handler);
	[MethodImpl(MethodImplOptions.Synchronized)]
	void UnsubscribeLookup(EventHandler handler);
	IEditorOptions GetSettings();
	bool IsReadOnly();
	ITextEditor GetFormatter();
	char GetChar(int offset);
	string GetText(int offset, int length);
	string GetText();
	void Remove(int offset, int length);
	int GetLineCount();
	LineInfo GetLine(int index);
	TextPosition GetPosition(int offset);
	UndoManager GetUndoStack();
	List<CaretCommand> GetUpdateQueue();
	void CommitUpdate();
	int FromVisibleLine(int visibleLine);
	ISearchProvider GetHighlighter();
	TextItemList GetItems();
}
