sealed internal class NameReader : FieldReaderBase {

    public NameReader( byte[] bytes, uint offset ) : base( bytes, offset ) {
    }

    public uint ReadNameOffset() {
        return GetUInt32( 6 );
    }

    public string ReadName( StringTableReader table ) {
        return table.GetString( ReadNameOffset() );
    }

}
