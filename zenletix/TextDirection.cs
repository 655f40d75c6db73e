/// <summary>
/// Which side of the caret a bracket is matched on: the character before the caret (Backward)
/// or the one after it (Forward).
/// </summary>
internal enum TextDirection
{
	Backward,
	Forward
}
