/// <summary>
/// How an asynchronous SocketConnection transfer ended, as passed to its TransferCallback.
/// </summary>
internal enum TransferStatus
{
	Ok,
	Error,
	FatalError,
	LengthExeeded
}
