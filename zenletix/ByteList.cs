using System.Collections.Generic;

/// <summary>
/// The growable byte store behind MemoryView: a list of bytes read and written by index.
/// </summary>
internal sealed class ByteList : List<byte>
{
	public byte GetItem(int index)
	{
		return this[index];
	}

	public void SetItem(int index, byte value)
	{
		this[index] = value;
	}
}
