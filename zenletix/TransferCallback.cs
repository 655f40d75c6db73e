using System;

/// <summary>
/// Called when an asynchronous SocketConnection transfer ends: its status, the bytes moved, the
/// exception of a fatal error (else null) and the caller's state object.
/// </summary>
internal delegate void TransferCallback(TransferStatus status, long bytesTransferred, Exception error, object userState);
