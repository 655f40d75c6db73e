sealed internal class PayloadBlock : IByteWriter {

    protected short CodeValue;

    private byte[] data;

    public PayloadBlock( short code ) {
        CodeValue = code;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public short GetHeaderId() {
        return CodeValue;
    }

    public void SetCode( short code ) {
        CodeValue = code;
    }

    public void Deserialize( byte[] source, int offset, int count ) {
        if ( source == null ) {
            throw new global::System.ArgumentNullException( StringDecoder.Lookup( 1450672636 ) );
        }
        data = new byte[ count ];
        global::System.Array.Copy( source, offset, data, 0, count );
    }

    public byte[] GetData() {
        return data;
    }

    public byte[] GetBuffer() {
        return data;
    }

    public void SetBuffer( byte[] value ) {
        data = value;
    }

}
