using System;
using System.Collections;
using System.Net;
using System.Net.Sockets;

internal sealed class SocketSession
{
	private Socket socket;

	private string sessionId = string.Empty;

	private ProgressEventHandler handler;

	private string buffer = string.Empty;

	private ArrayList entries;

	public SocketSession(Socket socket, ProgressEventHandler handler)
	{
		this.socket = socket;
		this.handler = handler;
		entries = new ArrayList();
	}

	public void LogSend(string text, long size)
	{
		this.entries.Add(new TypedValue(text, size, EntryKind.FtpClient));
		buffer += this.FormatLines(text, StringDecoder.Lookup(1450651285));
	}

	public void LogReceive(string text, long size)
	{
		this.entries.Add(new TypedValue(text, size, EntryKind.FtpServer));
		buffer += this.FormatLines(text, StringDecoder.Lookup(1450651295));
	}

	public void LogInfo(string text)
	{
		this.entries.Add(new TypedValue(text, 0L, EntryKind.Info));
		buffer += this.FormatLines(text, StringDecoder.Lookup(1450650985));
	}

	public void Flush()
	{
		if (this.handler != null)
		{
			this.buffer = string.Concat(new object[]
			{
				this.buffer,
				StringDecoder.Lookup(1450650995), GetSessionId(), StringDecoder.Lookup(1450650961), DateTime.Now, StringDecoder.Lookup(1450688158)
			});
			this.handler.Invoke(this, new NameValuePair(this.buffer, this));
			this.buffer = string.Empty;
		}
	}

	private string FormatLines(string message, string direction)
	{
		string text = string.Empty;
		if (message.EndsWith(StringDecoder.Lookup(1450688158)))
		{
			message = message.Substring(0, message.Length - 2);
		}
		string address = StringDecoder.Lookup(1450650913);
		try
		{
			if (this.socket.RemoteEndPoint != null)
			{
				address = ((IPEndPoint)this.socket.RemoteEndPoint).Address.ToString();
			}
		}
		catch
		{
		}
		string[] array = message.Replace(StringDecoder.Lookup(1450688158), StringDecoder.Lookup(1450704244)).Split(new char[]
		{
			'\n'
		});
		foreach (string line in array)
		{
			text = string.Concat(new string[]
			{
				text,
				StringDecoder.Lookup(1450650935), this.sessionId, StringDecoder.Lookup(1450650889), address, StringDecoder.Lookup(1450650611), direction, StringDecoder.Lookup(1450650905), line,
				StringDecoder.Lookup(1450651107)
			});
		}
		return text;
	}

	public string GetSessionId()
	{
		return this.sessionId;
	}

	public void SetSessionId(string id)
	{
		this.sessionId = id;
		this.buffer = string.Concat(new object[]
		{
			StringDecoder.Lookup(1450650995), this.GetSessionId(), StringDecoder.Lookup(1450651117), DateTime.Now, StringDecoder.Lookup(1450688158)
		});
	}

	public TypedValue[] GetEntries()
	{
		TypedValue[] array = new TypedValue[this.entries.Count];
		this.entries.CopyTo(array);
		return array;
	}

	public IPEndPoint GetLocalEndPoint()
	{
		return (IPEndPoint)this.socket.LocalEndPoint;
	}

	public IPEndPoint GetRemoteEndPoint()
	{
		return (IPEndPoint)this.socket.RemoteEndPoint;
	}
}
