/// <summary>
/// Wraps a header record of at least 128 bytes and reads each field on demand at a fixed offset.
/// The record holds a UTF-16 name in its first 64 bytes, then the name length, kind, flags, length,
/// address, size, class id, checksum, two file times and three 32-bit attributes. The byte array is
/// kept by reference, so later changes made by the caller show through every getter. The three
/// links to other headers are not read from the bytes. They are assigned once each by their
/// setters.
/// </summary>
sealed class ImageHeader
{
	private readonly byte[] buffer;
	private ImageHeader nextSibling;
	private ImageHeader firstChild;
	private ImageHeader secondChild;

	public ImageHeader(byte[] buffer)
	{
		// The last field read, at offset 124, ends at byte 127, so any shorter buffer is rejected
		// here.
		if (buffer.Length < 128)
			throw new HeaderException(StringDecoder.Lookup(1450668003));

		this.buffer = buffer;
	}

	public string GetName()
	{
		// The value at offset 64 counts bytes, not characters. For example, 10 decodes five UTF-16
		// characters, and TrimEnd then removes trailing null characters.
		int length = (int)this.GetNameLength();

		string text = System.Text.Encoding.Unicode.GetString(this.buffer, 0, length);
		return text.TrimEnd(new char[1]);
	}

	public ushort GetNameLength() { return System.BitConverter.ToUInt16(this.buffer, 64); }

	public DirectoryKind GetKind() { return (DirectoryKind)System.Buffer.GetByte(this.buffer, 66); }

	public EntryFlags GetFlags() { return (EntryFlags)System.Buffer.GetByte(this.buffer, 67); }

	public uint GetLength() { return System.BitConverter.ToUInt32(this.buffer, 68); }

	public ImageHeader GetFirstChild() { return this.firstChild; }

	/// <summary>
	/// This link and the other two are write-once: a later call is ignored while the field is
	/// non-null, so the first assignment wins.
	/// </summary>
	public void SetFirstChild(ImageHeader value) { if (this.firstChild == null) this.firstChild = value; }

	public uint GetAddress() { return System.BitConverter.ToUInt32(this.buffer, 72); }

	public ImageHeader GetSecondChild() { return this.secondChild; }

	public void SetSecondChild(ImageHeader value) { if (this.secondChild == null) this.secondChild = value; }

	public uint GetSize() { return System.BitConverter.ToUInt32(this.buffer, 76); }

	public ImageHeader GetNextSibling() { return this.nextSibling; }

	public void SetNextSibling(ImageHeader value) { if (this.nextSibling == null) this.nextSibling = value; }

	public System.Guid GetClassId()
	{
		byte[] data = new byte[16];
		// The 16 bytes at offset 80 go to the Guid byte-array constructor in stored order.
		System.Buffer.BlockCopy(this.buffer, 80, data, 0, 16);
		return new System.Guid(data);
	}

	public uint GetChecksum() { return System.BitConverter.ToUInt32(this.buffer, 96); }

	/// <summary>
	/// The 64-bit value is a Windows file time, which FromFileTime converts to local time.
	/// </summary>
	public System.DateTime GetCreatedTime() { return System.DateTime.FromFileTime(System.BitConverter.ToInt64(this.buffer, 100)); }

	public System.DateTime GetModifiedTime() { return System.DateTime.FromFileTime(System.BitConverter.ToInt64(this.buffer, 108)); }

	public uint GetAttributeA() { return System.BitConverter.ToUInt32(this.buffer, 116); }

	public uint GetAttributeB() { return System.BitConverter.ToUInt32(this.buffer, 120); }

	public uint GetAttributeC() { return System.BitConverter.ToUInt32(this.buffer, 124); }
}
