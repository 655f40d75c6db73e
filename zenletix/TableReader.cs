/// <summary>
/// Reads 16-bit values from a record: either its final word or an entry indexed relative to
/// GetColumn.
/// </summary>
sealed class TableReader : FieldReaderBase
{
	public TableReader(byte[] bytes, uint offset) : base(bytes, offset) { }

	public ushort ReadLastWord() { return this.GetUInt16(this.GetRecordSize() - 2); }

	public ushort ReadEntry(ushort index)
	{
		// Index 5 with column 3 gives offset 8.
		int offset = 4 + 2 * (index - this.GetColumn());
		if (offset > this.GetRecordSize() - 2)
			return 0;

		return this.GetUInt16(offset);
	}
}
