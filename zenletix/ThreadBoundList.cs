using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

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
