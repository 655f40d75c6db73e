/// <summary>
/// The disposition of a MIME part (MimePart.GetFlag), from its disposition header:
/// First when it names the first marker MimePart tests (an attachment), Second for the
/// second (inline), Other when it names neither or is missing.
/// </summary>
internal enum EntryFlag
{
	First,
	Second,
	Other
}
