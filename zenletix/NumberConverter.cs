/// <summary>
/// A cell holding an RK number (RK): row, column and format index, then the 4-byte RK value at
/// payload offset 6. DecodeRk decodes an RK value, also for the entries of MULRK (BinaryTableReader).
/// </summary>
internal sealed class NumberConverter : FieldReaderBase
{
    public NumberConverter(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }

    /// <summary>
    /// Bit 1 set: the upper 30 bits are a signed integer; clear: they are the upper 30 bits of a
    /// double whose other bits are 0. Bit 0 set: the value is divided by 100.
    /// </summary>
    public static double DecodeRk(uint value)
    {
        double number;
        if ((value & 2u) != 0)
        {
            number = (int)value >> 2;
        }
        else
        {
            number = EncodingUtil.LongBitsToDouble((long)(value & 0xFFFFFFFCu) << 32);
        }
        if ((value & 1u) != 0)
        {
            number /= 100;
        }
        return number;
    }
}
