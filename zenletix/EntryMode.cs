/// <summary>
/// Which way a TransferState reads: Upload until its terminator, Download a fixed number of bytes.
/// </summary>
internal enum EntryMode
{
	Upload,
	Download
}
