using System;

/// <summary>
/// This class stores a named value with its size and kind
/// </summary>
internal sealed class TypedValue
{
	/// <summary>
	/// This initializes a new value
	/// </summary>
	/// <param name="name">The name of the value</param>
	/// <param name="size">The size of the value</param>
	/// <param name="kind">The kind of the value</param>
	public TypedValue(string name, long size, EntryKind kind)
	{
		// default
		this.name = name;
		this.kind = kind;
		this.size = size;
	}

	/// <summary>
	/// This gets the name of the value.
	/// </summary>
	/// <returns>The name of the value</returns>
	public string Name()
	{
		return this.name;
	}

	/// <summary>
	/// This gets the size of the value.
	/// </summary>
	/// <returns>The size</returns>
	public long Size()
	{
		return this.size;
	}

	/// <summary>
	/// This gets the kind of the value.
	/// </summary>
	/// <returns>The kind of the value</returns>
	public EntryKind Kind()
	{
		return this.kind;
	}

	/// <summary>
	/// This is the name of the value.
	/// </summary>
	private string name = string.Empty;

	/// <summary>
	/// This is the kind of the value.
	/// </summary>
	private EntryKind kind;

	/// <summary>
	/// This is the size of the value.
	/// </summary>
	private long size;
}
