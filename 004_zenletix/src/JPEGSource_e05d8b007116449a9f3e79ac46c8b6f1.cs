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
        int blockSize = chunkSource.hou();
        byte[] block = new byte[ blockSize ];
        global::System.IO.Stream stream = chunkSource.how();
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

static internal class StringDecoder {

    private static global::System.IO.BinaryReader reader;
    private static byte[] sharedKey;
    private static short keyLength;
    private static int state;
    private static byte[] publicKeyToken;

    private readonly static global::System.Collections.Generic.Dictionary<int, string> cache = new global::System.Collections.Generic.Dictionary<int, string>( 2393 );

    [global::System.Runtime.CompilerServices.MethodImpl( global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    internal static string Lookup( int id ) {
        lock ( cache ) {
            while ( true ) {
                string value;
                if ( cache.TryGetValue( id, out value ) ) {
                    return value;
                }
                if ( reader == null ) {
                    global::System.Reflection.Assembly assembly = global::System.Reflection.Assembly.GetExecutingAssembly();
                    state = 1610370;
                    global::System.IO.Stream stream = assembly.GetManifestResourceStream( "\u2002\u2005\u200A\u2009\u2009\u2005\u2002\u200A\u2009\u200A" );
                    int depth = 1;
                    global::System.Diagnostics.StackTrace trace = new global::System.Diagnostics.StackTrace( depth, false );
                    state ^= 6470 | depth;
                    depth--;
                    global::System.Diagnostics.StackFrame frame = trace.GetFrame( depth );
                    global::System.Reflection.MethodBase method = frame == null ? null : frame.GetMethod();
                    state ^= depth + 128;
                    global::System.Type caller = (object) method == null ? null : method.DeclaringType;
                    if ( frame == null ) {
                        state ^= 219315;
                    }
                    bool suspicious = (object) caller == (object) typeof( global::System.RuntimeMethodHandle );
                    state ^= 160;
                    if ( !suspicious ) {
                        suspicious = (object) caller == null;
                        if ( suspicious ) {
                            state ^= 219283;
                        }
                    }
                    if ( suspicious == ( trace != null ) ) {
                        state ^= 32;
                    }
                    state ^= 6502 | depth + 1;
                    reader = new global::System.IO.BinaryReader( stream );
                    short header = (short) ( reader.ReadInt16() ^ unchecked( (short) ( -~~-( -~-~-~~26338 ) ) ) );
                    if ( header == 0 ) {
                        keyLength = (short) ( reader.ReadInt16() ^ unchecked( (short) ( -~-~-~~-~-~41100226 ^ 41120373 ) ) );
                    } else {
                        sharedKey = reader.ReadBytes( header );
                    }
                    global::System.Reflection.AssemblyName name;
                    try {
                        name = assembly.GetName();
                    }
                    catch {
                        name = new global::System.Reflection.AssemblyName( assembly.FullName );
                    }
                    publicKeyToken = name.GetPublicKeyToken();
                    if ( publicKeyToken != null && publicKeyToken.Length == 0 ) {
                        publicKeyToken = null;
                    }
                    state = state & 268435314 ^ 6788;
                }
                int position = id ^ 1450677088;
                reader.BaseStream.Position = position;
                byte[] key;
                if ( sharedKey != null ) {
                    key = sharedKey;
                } else {
                    short length;
                    if ( keyLength == -1 ) {
                        length = (short) ( reader.ReadInt16() ^ 7847 ^ position );
                    } else {
                        length = keyLength;
                    }
                    if ( length == 0 ) {
                        key = null;
                    } else {
                        key = reader.ReadBytes( length );
                    }
                }
                int size = reader.ReadInt32() ^ position ^ ~unchecked( -( -~~-~-( -~~682799227 ) ) );
                if ( size == -2 ) {
                    byte[] alias = reader.ReadBytes( 4 );
                    id = ( alias[2] | alias[3] << 16 | alias[0] << 8 | alias[1] << 24 ) ^ 682799229;
                    continue;
                }
                bool narrow = ( size & int.MinValue ) != 0;
                bool packed = ( size & 1073741824 ) != 0;
                size &= 1073741823;
                byte[] bytes = Cipher.Decrypt( key, reader.ReadBytes( size ) );
                if ( ( publicKeyToken != null ) != ( state != 1607814 ) ) {
                    for ( int i = 0; i < size; i++ ) {
                        byte mask = publicKeyToken[i & 7];
                        mask = (byte) ( mask << 3 | mask >> 5 );
                        bytes[i] = (byte) ( bytes[i] ^ mask );
                    }
                }
                int check = state - 12;
                byte[] plain;
                int plainLength;
                if ( !packed ) {
                    plain = bytes;
                    plainLength = size;
                } else {
                    plainLength = bytes[2] | bytes[0] << 16 | bytes[3] << 8 | bytes[1] << 24;
                    plain = new byte[ plainLength ];
                    Decompress( bytes, 4, plain );
                }
                if ( narrow && check == 1607802 ) {
                    char[] chars = new char[ plainLength ];
                    for ( int i = 0; i < plainLength; i++ ) {
                        chars[i] = (char) plain[i];
                    }
                    value = new string( chars );
                } else {
                    value = global::System.Text.Encoding.Unicode.GetString( plain, 0, plain.Length );
                }
                check += 127 + ( check & 3 ) << 5;
                if ( check != 1611930 ) {
                    value = ( id + size ^ 936568 ^ check & 1293 ).ToString( "X" );
                }
                value = string.Intern( value );
                cache.Add( id, value );
                if ( cache.Count == 2393 ) {
                    reader.Close();
                    reader = null;
                    publicKeyToken = null;
                    sharedKey = null;
                }
                return value;
            }
        }
    }

    private static int Decompress( byte[] input, int position, byte[] output ) {
        int written = 0;
        int control = 0;
        int mask = 128;
        int total = output.Length;
        while ( written < total ) {
            if ( ( mask = mask << 1 ) == 256 ) {
                mask = 1;
                control = input[position++];
            }
            if ( ( control & mask ) != 0 ) {
                int count = ( input[position] >> 2 ) + 3;
                int distance = ( input[position] << 8 | input[position + 1] ) & 1023;
                position += 2;
                int from = written - distance;
                if ( from < 0 ) {
                    return -1;
                }
                while ( ( count = count - 1 ) >= 0 && written < total ) {
                    output[written++] = output[from++];
                }
            } else {
                output[written++] = input[position++];
            }
        }
        return 0;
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

static internal class Cipher {

    public static byte[] Decrypt( byte[] key, byte[] data ) {
        byte salt = key[1];
        int length = data.Length;
        byte previous = (byte) ( length + 11 ^ salt + 7 );
        uint seed = ( key[0] | (uint) key[2] << 8 ) + ( (uint) previous << 3 );
        ushort stream = 0;
        for ( int i = 0; i < length; i++ ) {
            if ( ( i & 1 ) == 0 ) {
                seed = seed * 214013u + 2531011u;
                stream = (ushort) ( seed >> 16 );
            }
            byte next = (byte) stream;
            stream >>= 8;
            byte current = data[i];
            data[i] = (byte) ( current ^ salt ^ previous + 3 ^ next );
            previous = current;
        }
        return data;
    }

}

sealed internal class NameReader : FieldReaderBase {

    public uint ReadNameOffset() {
        return gyh( 6 );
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

    public ushort ReadWord() {
        return gyg( 0 );
    }

}

sealed internal class RecordView2 {

    [global::System.Flags]
    internal enum RecordFlags : byte {
        None = 0,
        Unicode = 1,
        LongFormat = 8
    }

    protected byte[] buffer;
    protected uint offset;

    public RecordView2( byte[] buffer, uint offset ) {
        this.buffer = buffer;
        this.offset = offset;
    }

    public ushort GetSize() {
        return global::System.BitConverter.ToUInt16( buffer, (int) offset );
    }

    public RecordView2.RecordFlags GetFlags() {
        return (RecordView2.RecordFlags) global::System.Buffer.GetByte( buffer, (int) offset + 2 );
    }

    public bool IsExtended() {
        return false;
    }

    public bool HasLongFormat() {
        return ( GetFlags() & RecordView2.RecordFlags.LongFormat ) == RecordView2.RecordFlags.LongFormat;
    }

    public bool IsUnicode() {
        return ( GetFlags() & RecordView2.RecordFlags.Unicode ) == RecordView2.RecordFlags.Unicode;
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
        return gyg( 0 );
    }

    public ushort GetWordAt2() {
        return gyg( 2 );
    }

    public ushort GetWordAt4() {
        return gyg( 4 );
    }

    public ushort GetWordAt6() {
        return gyg( 6 );
    }

    public WordTable.WordKind GetKind() {
        return (WordTable.WordKind) gyg( 8 );
    }

    public ushort GetWordAt10() {
        return gyg( 10 );
    }

    public ushort GetWordAt12() {
        return gyg( 12 );
    }

    public ushort GetWordAt14() {
        return gyg( 14 );
    }

    public ushort GetWordAt16() {
        return gyg( 16 );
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
