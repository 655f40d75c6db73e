/// <summary>
/// The object type byte of a compound-file directory entry (ImageHeader.GetKind).
/// </summary>
enum DirectoryKind : byte
{
	Empty = 0,
	Storage = 1,
	Stream = 2,
	LockBytes = 3,
	Property = 4,
	Root = 5
}
