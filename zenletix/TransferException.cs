using System;

/// <summary>
/// Thrown by SocketConnection when a read does not end with SocketResult.Ok.
/// </summary>
internal sealed class TransferException : Exception
{
	private readonly SocketResult result;

	public TransferException(SocketResult result, string message) : base(message)
	{
		this.result = result;
	}

	public SocketResult GetResult()
	{
		return result;
	}
}
