sealed class TableReader : FieldReaderBase
{
	public ushort ReadLastWord() { return this.ByteSwapTwoBytes(this.ActualOverlay() - 2); }

	public ushort ReadEntry(ushort index)
	{
		int offset = 4 + 6 * (index - this.GetFirstIndex());
		if (offset > this.ActualOverlay() - 2)
			return 0;

		return this.ByteSwapTwoBytes(offset);
	}
}
