using System.Collections.Generic;

/// <summary>
/// Returns ColorStyle sheets by name and loads them for a document or its lines.
/// </summary>
internal interface ISearchProvider
{
	ColorStyle GetSheet(string name);
	void LoadSheets(IDocument document, List<LineInfo> lines);
	void LoadSheet(IDocument document);
}
