sealed internal class HeaderReader : BufferReaderBase {

    public HeaderReader( byte[] bytes, uint offset ) : base( bytes, offset ) {
    }

    public ushort ReadWord() {
        return GetUInt16( 0 );
    }

}
