/// <summary>
/// Produces a Connection from a document and a text position.
/// </summary>
internal interface IParserFactory
{
	Connection Plan(IDocument document, TextPosition position);
}
