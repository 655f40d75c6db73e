/// <summary>
/// The kind of a run of a line: a word drawn as text, one space, or one tab.
/// </summary>
internal enum SegmentKind
{
	Text,
	Space,
	Tab
}
