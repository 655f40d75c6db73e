/// <summary>
/// Reads entries 6 bytes apart, counted from GetColumn(): a UInt16 at 4+6*(column−GetColumn()), and
/// a value at offset 6 converted with NumberConverter.DecodeRk. Entries that would read past the record return 0.
/// </summary>
sealed class BinaryTableReader : FieldReaderBase {
public BinaryTableReader(byte[] bytes, uint offset) : base(bytes, offset) {
}
public ushort ReadLastUInt16() {
return GetUInt16(GetRecordSize() - 2);
}
public ushort ReadUInt16Entry(ushort column) {
int offset = 4 + 6 * (column - GetColumn());
if (offset > GetRecordSize() - 2) {
return 0;
}
return GetUInt16(offset);
}
public double ReadDoubleEntry(ushort column) {
int offset = 6 + 6 * (column - GetColumn());
if (offset > GetRecordSize() - 4) {
return 0d;
}
return NumberConverter.DecodeRk(GetUInt32(offset));
}
}
