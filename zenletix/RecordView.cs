sealed internal class RecordView {

    [global::System.Flags]
    internal enum RecordFlags : byte {
        None = 0,
        Unicode = 1,
        LongFormat = 8
    }

    protected byte[] buffer;
    protected uint offset;

    public RecordView( byte[] buffer, uint offset ) {
        this.buffer = buffer;
        this.offset = offset;
    }

    public ushort GetSize() {
        return global::System.BitConverter.ToUInt16( buffer, (int) offset );
    }

    public RecordView.RecordFlags GetFlags() {
        return (RecordView.RecordFlags) global::System.Buffer.GetByte( buffer, (int) offset + 2 );
    }

    public bool IsExtended() {
        return false;
    }

    public bool HasLongFormat() {
        return ( GetFlags() & RecordView.RecordFlags.LongFormat ) == RecordView.RecordFlags.LongFormat;
    }

    public bool IsUnicode() {
        return ( GetFlags() & RecordView.RecordFlags.Unicode ) == RecordView.RecordFlags.Unicode;
    }

    private uint GetByteLength() {
        return (uint) ( GetSize() * ( IsUnicode() ? 2 : 1 ) );
    }

    public ushort GetExtraCount() {
        if ( !HasLongFormat() ) {
            return 0;
        }
        return global::System.BitConverter.ToUInt16( buffer, (int) offset + 3 );
    }

    public uint GetExtraSize() {
        if ( !IsExtended() ) {
            return 0u;
        }
        return global::System.BitConverter.ToUInt16( buffer, (int) offset + ( HasLongFormat() ? 5 : 3 ) );
    }

    public uint GetDataOffset() {
        return (uint) ( ( HasLongFormat() ? 2 : 0 ) + ( IsExtended() ? 4 : 0 ) + 3 );
    }

    public uint GetExtraTotal() {
        return (uint) ( ( HasLongFormat() ? 4 * GetExtraCount() : 0 ) + ( IsExtended() ? (int) GetExtraSize() : 0 ) );
    }

    public uint GetTotalLength() {
        uint length = (uint) ( ( HasLongFormat() ? 2 + GetExtraCount() * 4 : 0 ) + ( IsExtended() ? 4 + (int) GetExtraSize() : 0 ) + 3 );
        if ( !IsUnicode() ) {
            return length + GetSize();
        }
        return length + GetSize() * 2u;
    }

    public string GetText() {
        if ( !IsUnicode() ) {
            return global::System.Text.Encoding.Default.GetString( buffer, (int) ( offset + GetDataOffset() ), (int) GetByteLength() );
        }
        return global::System.Text.Encoding.Unicode.GetString( buffer, (int) ( offset + GetDataOffset() ), (int) GetByteLength() );
    }

}
