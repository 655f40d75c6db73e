using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;

using global::ObmeNex.Views.Core;

internal sealed class WeakList<T0> : IEnumerable<T0> 
	where T0 : class 
{
	private readonly System.Collections.Generic.List<System.WeakReference> references = new System.Collections.Generic.List<System.WeakReference>();

	private bool enumerating;

	public WeakList() 
	{
	}

	public void Add(T0 item) 
	{
		
		if (item == null)
		{
			throw new System.ArgumentNullException(StringDecoder.Lookup(1450698554));
		}
		this.CheckNotEnumerating();
		bool flag = references.Count != references.Capacity && !(references.Count % 32 == 31);
		if (!flag)
		{
			references.RemoveAll((System.WeakReference reference) => {
				return !reference.IsAlive;
			});
		}
		references.Add(new System.WeakReference(item));
	}

	public void Clear() 
	{
		references.Clear();
		this.CheckNotEnumerating();
	}

	public bool Contains(T0 item) 
	{
		
		if (item == null)
		{
			throw new System.ArgumentNullException(StringDecoder.Lookup(1450698554));
		}
		this.CheckNotEnumerating();
		foreach (T0 current in this)
		{
			if (item.Equals(current))
			{
				return true;
			}
		}
		return false;
	}

	public bool Remove(T0 item) 
	{
		if (item == null)
		{
			throw new System.ArgumentNullException(StringDecoder.Lookup(1450698554));
		}
		this.CheckNotEnumerating();
		int i = 0;
		while (i < references.Count)
		{
			T0 t = (T0)references[i].Target;
			if (t == null)
			{
				this.RemoveAt(i);
			}
			else if (t == item)
			{
				this.RemoveAt(i);
				return true;
			}
			else
			{
				i = checked(i + 1);
			}
		}
		return false;
	}

	private void RemoveAt(int index) 
	{
		int last = checked(references.Count - 1);
		references[index] = references[last];
		references.RemoveAt(last);
	}

	private void CheckNotEnumerating() 
	{
		if (enumerating)
		{
			throw new System.InvalidOperationException(StringDecoder.Lookup(1450698501));
		}
	}

	public System.Collections.Generic.IEnumerator<T0> GetEnumerator() 
	{
		if (this.enumerating)
		{
			throw new System.InvalidOperationException(StringDecoder.Lookup(1450696907));
		}
		try
		{
			this.enumerating = true;
			int index = 0;
			while (index < this.references.Count)
			{
				T0 candidate = (T0)this.references[index].Target;
				if (candidate == null)
				{
					this.RemoveAt(index);
				}
				else
				{
					yield return candidate;
					index = checked(index + 1);
				}
			}
		}
		finally
		{
			this.enumerating = false;
		}
	}

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
	{
		
		return this.GetEnumerator();
	}
}

internal sealed class TreeNode<T0> 
{
	internal TreeNode<T0> Left;

	internal TreeNode<T0> Right;

	internal TreeNode<T0> Parent;

	internal T0 Value;

	internal bool IsMarked;

	internal TreeNode(T0 value) 
	{
		Value = value;
	}

	internal TreeNode<T0> GetLeftMost() 
	{
		TreeNode<T0> node = this;
		while (node.Left != null)
		{
			node = node.Left;
		}
		TreeNode<T0> result = node;
		return result;
	}

	internal TreeNode<T0> GetRightMost() 
	{
		TreeNode<T0> node = this;
		while (node.Right != null)
		{
			node = node.Right;
		}
		TreeNode<T0> result = node;
		return result;
	}
}

internal sealed class ThreadBoundList<T0> : System.Collections.Generic.IList<T0>, System.Collections.Generic.ICollection<T0>, System.Collections.Generic.IEnumerable<T0>, System.Collections.IEnumerable 
{
	private readonly System.Collections.Generic.IList<T0> inner;

	private readonly int ownerThreadId;

	private int activeEnumerators;

	public ThreadBoundList(System.Collections.Generic.IList<T0> list) 
	{
		
		if (list == null)
		{
			throw new System.ArgumentNullException(StringDecoder.Lookup(1450703322));
		}
		this.inner = list;
		ownerThreadId = Thread.CurrentThread.ManagedThreadId;
	}

	private void CheckThread() 
	{
		if (Thread.CurrentThread.ManagedThreadId != ownerThreadId)
		{
			throw new System.InvalidOperationException(StringDecoder.Lookup(1450703273));
		}
	}

	private void CheckWritable() 
	{
		if (Thread.CurrentThread.ManagedThreadId != ownerThreadId)
		{
			throw new System.InvalidOperationException(StringDecoder.Lookup(1450703273));
		}
		if (activeEnumerators != 0)
		{
			throw new System.InvalidOperationException(StringDecoder.Lookup(1450703262));
		}
	}

	public T0 this[int index] 
	{
		get 
		{
			
			this.CheckThread();
			return inner[index];
		}
		set 
		{
			this.CheckWritable();
			inner[index] = value;
		}
	}

	public int Count 
	{
		get 
		{
			this.CheckThread();
			return inner.Count;
		}
	}

	public bool IsReadOnly 
	{
		get 
		{
			this.CheckThread();
			return inner.IsReadOnly;
		}
	}

	public int IndexOf(T0 item) 
	{
		
		this.CheckThread();
		return inner.IndexOf(item);
	}

	public void Insert(int index, T0 item) 
	{
		this.CheckWritable();
		inner.Insert(index, item);
	}

	public void RemoveAt(int index) 
	{
		this.CheckWritable();
		inner.RemoveAt(index);
	}

	public void Add(T0 item) 
	{
		this.CheckWritable();
		inner.Add(item: item);
	}

	public void Clear() 
	{
		this.CheckWritable();
		inner.Clear();
	}

	public bool Contains(T0 item) 
	{
		
		this.CheckThread();
		return inner.Contains(item);
	}

	public void CopyTo(T0[] array, int arrayIndex) 
	{
		this.CheckThread();
		inner.CopyTo(array, arrayIndex);
	}

	public bool Remove(T0 item) 
	{
		this.CheckWritable();
		return inner.Remove(item: item);
	}

	public System.Collections.Generic.IEnumerator<T0> GetEnumerator() 
	{
		
		this.CheckThread();
		return this.Iterate();
	}

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() 
	{
		
		this.CheckThread();
		return this.Iterate();
	}

	private System.Collections.Generic.IEnumerator<T0> Iterate() 
	{
		this.CheckThread();
		try
		{
			this.activeEnumerators = checked(this.activeEnumerators + 1);
			foreach (T0 element in this.inner)
			{
				yield return element;
				this.CheckThread();
			}
		}
		finally
		{
			this.activeEnumerators = checked(this.activeEnumerators - 1);
			this.CheckThread();
		}
	}
}

internal static class ConsoleWriter
{
	public static void Print(string text) 
	{
		Console.WriteLine(text);
	}
}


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
