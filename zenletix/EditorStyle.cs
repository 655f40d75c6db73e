/// <summary>
/// How the caret's line is marked: not at all, or across the full row.
/// </summary>
internal enum EditorStyle
{
	None,
	FullRow
}
