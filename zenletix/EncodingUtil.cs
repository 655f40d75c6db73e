static internal class EncodingUtil {

    public static bool IsSingleByteEncoding( global::System.Text.Encoding encoding ) {
        return encoding.IsSingleByte;
    }

    public static double LongBitsToDouble( long value ) {
        return global::System.BitConverter.ToDouble( global::System.BitConverter.GetBytes( value ), 0 );
    }

}
