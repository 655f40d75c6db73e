/// <summary>
/// Two typing modes: insert characters, or overwrite those in place.
/// </summary>
internal enum EditMode
{
	InsertMode,
	OverwriteMode
}
