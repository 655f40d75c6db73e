/// <summary>
/// The source of a SocketSession log entry: a line the client sent, one the server sent, or a note.
/// </summary>
internal enum EntryKind
{
	FtpClient,
	FtpServer,
	Info
}
