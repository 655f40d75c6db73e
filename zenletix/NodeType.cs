/// <summary>
/// A part's kind of content (DocumentNode.GetNodeType): HighImportance for the plain text body, View for the
/// HTML body, Other for anything else.
/// </summary>
internal enum NodeType
{
	HighImportance,
	View,
	Other
}
