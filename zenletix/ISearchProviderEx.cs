/// <summary>
/// Adds an editor factory and ColorStyle creation for a line span.
/// </summary>
internal interface ISearchProviderEx : ISearchProvider
{
	ActionResult CreateEditor(ActionRequest request);
	ColorStyle CreateSheet(IDocument document, LineInfo line, int start, int length);
}
