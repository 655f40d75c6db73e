sealed internal class ByteBuffer : NodeBase {

    private byte[] data;

    public ByteBuffer( byte value ) {
        data = new byte[] { value };
    }

    public ByteBuffer( byte[] value ) {
        if ( value == null ) {
            throw new global::System.ArgumentNullException( StringDecoder.Lookup( 1450672636 ) );
        }
        data = (byte[]) value.Clone();
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public override long ReadPosition() {
        return data.LongLength;
    }

    public byte[] GetBytes() {
        return data;
    }

    public void Append( byte value ) {
        byte[] result = new byte[ data.LongLength + 1L ];
        data.CopyTo( result, 0 );
        result[ result.LongLength - 1L ] = value;
        data = result;
    }

    public void Prepend( byte value ) {
        byte[] result = new byte[ data.LongLength + 1L ];
        result[0] = value;
        data.CopyTo( result, 1 );
        data = result;
    }

    public void InsertAt( long index, byte[] bytes ) {
        byte[] result = new byte[ data.LongLength + bytes.LongLength ];
        if ( index > 0 ) {
            global::System.Array.Copy( data, 0L, result, 0L, index );
        }
        global::System.Array.Copy( bytes, 0L, result, index, bytes.LongLength );
        if ( index < data.LongLength ) {
            global::System.Array.Copy( data, index, result, index + bytes.LongLength, data.LongLength - index );
        }
        data = result;
    }

    public override void ShiftPosition( long index, long count ) {
        byte[] result = new byte[ data.LongLength - count ];
        if ( index > 0 ) {
            global::System.Array.Copy( data, 0L, result, 0L, index );
        }
        if ( index + count < data.LongLength ) {
            global::System.Array.Copy( data, index + count, result, index, result.LongLength - index );
        }
        data = result;
    }

}
