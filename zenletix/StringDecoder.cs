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
                    if ( stream == null ) {
                        // The resource is not in the repository: a placeholder made from the id alone.
                        value = string.Intern( "s" + id.ToString( global::System.Globalization.CultureInfo.InvariantCulture ) );
                        cache.Add( id, value );
                        return value;
                    }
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
