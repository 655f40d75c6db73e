/// <summary>
/// The workbook's shared string table (SST): the total and unique string counts at payload offsets 0
/// and 4, then the strings one after another, each read by RecordView. LABELSST cells (NameReader)
/// refer to a string by its index in this list.
/// </summary>
internal sealed class StringTableReader : BufferReaderBase
{
    public StringTableReader(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }

    public string GetString(uint index)
    {
        uint position = (uint)this.dataStart + 8u;
        RecordView text = new RecordView(this.data, position);
        for (uint i = 0; i < index; i++)
        {
            position += text.GetTotalLength();
            text = new RecordView(this.data, position);
        }
        return text.GetText();
    }
}
