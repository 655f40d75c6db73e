/*
 * Outcome codes: success, timeout, length exceeded, socket closed, or unknown error.
 */
using System.Windows.Forms;

internal enum SocketResult
{
	Ok,
	TimeOut,
	LengthExceeded,
	SocketClosed,
	UnKnownError
}
