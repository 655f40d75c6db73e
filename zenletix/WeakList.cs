using System;
using System.Collections;
using System.Collections.Generic;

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
