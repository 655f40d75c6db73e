sealed internal class BlockTable {

    private readonly global::System.Collections.Generic.List<uint> values;
    private readonly ChunkSource source;
    private readonly int valueCount;
    private readonly int requestCount;

    public BlockTable( ChunkSource chunkSource, global::System.Collections.Generic.List<uint> indices ) {
        source = chunkSource;
        requestCount = indices.Count;
        uint index = 0u;
        uint previous = 0u;
        int blockSize = chunkSource.GetSectorSize();
        byte[] block = new byte[ blockSize ];
        global::System.IO.Stream stream = chunkSource.GetStream();
        using ( global::System.IO.MemoryStream collected = new global::System.IO.MemoryStream( blockSize * requestCount ) ) {
            lock ( stream ) {
                for ( int i = 0; i < indices.Count; i++ ) {
                    index = indices[i];
                    if ( previous == 0u || index - previous != 1u ) {
                        stream.Seek( ( index + 1u ) * blockSize, global::System.IO.SeekOrigin.Begin );
                    }
                    previous = index;
                    stream.Read( block, 0, blockSize );
                    collected.Write( block, 0, blockSize );
                }
            }
            collected.Seek( 0L, global::System.IO.SeekOrigin.Begin );
            global::System.IO.BinaryReader reader = new global::System.IO.BinaryReader( collected );
            valueCount = (int) collected.Length / 4;
            values = new global::System.Collections.Generic.List<uint>( valueCount );
            for ( int i = 0; i < valueCount; i++ ) {
                values.Add( reader.ReadUInt32() );
            }
            reader.Close();
            collected.Close();
        }
    }

    public int GetRequestCount() {
        return requestCount;
    }

    public int GetValueCount() {
        return valueCount;
    }

    public ChunkSource GetSource() {
        return source;
    }

    public uint GetValue( uint index ) {
        if ( values.Count <= index ) {
            throw new global::System.ArgumentException( StringDecoder.Lookup( 1450667241 ) );
        }
        uint value = values[(int) index];
        if ( value == 4294967293u || value == 4294967292u ) {
            throw new global::System.InvalidOperationException( StringDecoder.Lookup( 1450667179 ) );
        }
        return value;
    }

}

sealed internal class PackageContents {

    private global::System.Collections.Generic.List<ItemGroup> items;
    private global::System.Collections.Generic.List<ExtraItem> extras;

    public PackageContents() {
        items = new global::System.Collections.Generic.List<ItemGroup>();
        extras = new global::System.Collections.Generic.List<ExtraItem>();
    }

    public global::System.Collections.Generic.List<ItemGroup> GetItems() {
        return items;
    }

    public void SetItems( global::System.Collections.Generic.List<ItemGroup> value ) {
        items = value;
    }

    public global::System.Collections.Generic.List<ExtraItem> GetExtras() {
        return extras;
    }

    public void SetExtras( global::System.Collections.Generic.List<ExtraItem> value ) {
        extras = value;
    }

}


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

static internal class EncodingUtil {

    public static bool IsSingleByteEncoding( global::System.Text.Encoding encoding ) {
        return encoding.IsSingleByte;
    }

    public static double LongBitsToDouble( long value ) {
        return global::System.BitConverter.ToDouble( global::System.BitConverter.GetBytes( value ), 0 );
    }

}

sealed internal class HeaderReader : BufferReaderBase {

    public HeaderReader( byte[] bytes, uint offset ) : base( bytes, offset ) {
    }

    public ushort ReadWord() {
        return GetUInt16( 0 );
    }

}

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

sealed internal partial class WordTable : BufferReaderBase {

    public ushort GetWordAt0() {
        return GetUInt16( 0 );
    }

    public ushort GetWordAt2() {
        return GetUInt16( 2 );
    }

    public ushort GetWordAt4() {
        return GetUInt16( 4 );
    }

    public ushort GetWordAt6() {
        return GetUInt16( 6 );
    }

    public WordTable.WordKind GetKind() {
        return (WordTable.WordKind) GetUInt16( 8 );
    }

    public ushort GetWordAt10() {
        return GetUInt16( 10 );
    }

    public ushort GetWordAt12() {
        return GetUInt16( 12 );
    }

    public ushort GetWordAt14() {
        return GetUInt16( 14 );
    }

    public ushort GetWordAt16() {
        return GetUInt16( 16 );
    }

}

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

static internal class ProcessCheck {

    private static bool isTargetProcess;

    static ProcessCheck() {
        isTargetProcess = global::System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToLower() == StringDecoder.Lookup( 1450672583 );
    }

    public static bool CheckTargetProcess() {
        return isTargetProcess;
    }

}

struct EntrySpan {

    private int count;
    private long position;

    public EntrySpan( long position, int count ) {
        this.position = position;
        this.count = count;
    }

    public int GetCount() {
        return count;
    }

    public long GetPosition() {
        return position;
    }

}

[global::System.Diagnostics.DebuggerNonUserCode]
[global::System.CodeDom.Compiler.GeneratedCodeAttribute( "System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0" )]
sealed internal class Resources3 {

    private static global::System.Resources.ResourceManager resourceManager;
    private static global::System.Globalization.CultureInfo culture;

    internal static global::System.Resources.ResourceManager GetResourceManager() {
        if ( object.ReferenceEquals( resourceManager, null ) ) {
            global::System.Resources.ResourceManager manager = new global::System.Resources.ResourceManager( StringDecoder.Lookup( 1450672596 ), typeof( Resources3 ).Assembly );
            resourceManager = manager;
        }
        return resourceManager;
    }

    internal static global::System.Globalization.CultureInfo GetCulture() {
        return culture;
    }

    internal static void SetCulture( global::System.Globalization.CultureInfo value ) {
        culture = value;
    }

}
