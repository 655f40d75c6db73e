/// <summary>
/// The colour byte of a compound-file directory entry in the red-black tree of its siblings
/// (ImageHeader.GetFlags).
/// </summary>
enum EntryFlags : byte
{
	Red = 0,
	Black = 1
}
