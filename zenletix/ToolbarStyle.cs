/// <summary>
/// How a new selection combines with the current one: it replaces it (Normal) or adds to it (Additive).
/// </summary>
internal enum ToolbarStyle
{
	Normal,
	Additive
}
