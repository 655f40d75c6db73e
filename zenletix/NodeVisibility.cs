/// <summary>
/// A part's disposition (DocumentNode.GetVisibility): Normal for an attachment, Resource for an inline part,
/// None when its disposition field names neither or is missing.
/// </summary>
internal enum NodeVisibility
{
	Normal,
	Resource,
	None
}
