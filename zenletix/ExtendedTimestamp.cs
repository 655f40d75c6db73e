sealed internal class ExtendedTimestamp : IByteWriter {

    [global::System.Flags]
    internal enum TimestampFlags : byte {
        None = 0,
        ModificationTime = 1,
        AccessTime = 2,
        CreateTime = 4
    }

    private ExtendedTimestamp.TimestampFlags flags;
    private global::System.DateTime modificationTime = new global::System.DateTime( 1970, 1, 1 );
    private global::System.DateTime accessTime = new global::System.DateTime( 1970, 1, 1 );
    private global::System.DateTime createTime = new global::System.DateTime( 1970, 1, 1 );

    public ExtendedTimestamp() {
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    public short GetHeaderId() {
        return 21589;
    }

    public void Deserialize( byte[] source, int offset, int count ) {
        using ( global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream( source, offset, count, false ) ) {
            using ( BinaryRecordStream reader = new BinaryRecordStream( memory ) ) {
                flags = (ExtendedTimestamp.TimestampFlags) (byte) reader.ReadByte();
                if ( ( flags & ExtendedTimestamp.TimestampFlags.ModificationTime ) != 0 && count >= 5 ) {
                    int seconds = reader.ReadInt32();
                    modificationTime = ( new global::System.DateTime( 1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc ) + new global::System.TimeSpan( 0, 0, 0, seconds, 0 ) ).ToLocalTime();
                }
                if ( ( flags & ExtendedTimestamp.TimestampFlags.AccessTime ) != 0 && reader.Position + 4 <= reader.Length ) {
                    int seconds = reader.ReadInt32();
                    accessTime = ( new global::System.DateTime( 1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc ) + new global::System.TimeSpan( 0, 0, 0, seconds, 0 ) ).ToLocalTime();
                }
                if ( ( flags & ExtendedTimestamp.TimestampFlags.CreateTime ) != 0 && reader.Position + 4 <= reader.Length ) {
                    int seconds = reader.ReadInt32();
                    createTime = ( new global::System.DateTime( 1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc ) + new global::System.TimeSpan( 0, 0, 0, seconds, 0 ) ).ToLocalTime();
                }
            }
        }
    }

    public byte[] GetData() {
        using ( global::System.IO.MemoryStream memory = new global::System.IO.MemoryStream() ) {
            using ( BinaryRecordStream writer = new BinaryRecordStream( memory ) ) {
                writer.SetOwnsStream( false );
                writer.WriteByte( (byte) flags );
                if ( ( flags & ExtendedTimestamp.TimestampFlags.ModificationTime ) != 0 ) {
                    global::System.TimeSpan span = modificationTime.ToUniversalTime() - new global::System.DateTime( 1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc );
                    writer.WriteInt32( (int) span.TotalSeconds );
                }
                if ( ( flags & ExtendedTimestamp.TimestampFlags.AccessTime ) != 0 ) {
                    global::System.TimeSpan span = accessTime.ToUniversalTime() - new global::System.DateTime( 1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc );
                    writer.WriteInt32( (int) span.TotalSeconds );
                }
                if ( ( flags & ExtendedTimestamp.TimestampFlags.CreateTime ) != 0 ) {
                    global::System.TimeSpan span = createTime.ToUniversalTime() - new global::System.DateTime( 1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc );
                    writer.WriteInt32( (int) span.TotalSeconds );
                }
                return memory.ToArray();
            }
        }
    }

    public static bool IsValidTime( global::System.DateTime value ) {
        return value >= new global::System.DateTime( 1901, 12, 13, 20, 45, 52 ) && value <= new global::System.DateTime( 2038, 1, 19, 3, 14, 7 );
    }

    public global::System.DateTime GetModifiedTime() {
        return modificationTime;
    }

    public void SetModifiedTime( global::System.DateTime value ) {
        if ( !IsValidTime( value ) ) {
            throw new global::System.ArgumentOutOfRangeException( StringDecoder.Lookup( 1450702527 ) );
        }
        flags |= ExtendedTimestamp.TimestampFlags.ModificationTime;
        modificationTime = value;
    }

    public global::System.DateTime GetAccessTime() {
        return accessTime;
    }

    public void SetAccessTime( global::System.DateTime value ) {
        if ( !IsValidTime( value ) ) {
            throw new global::System.ArgumentOutOfRangeException( StringDecoder.Lookup( 1450702527 ) );
        }
        flags |= ExtendedTimestamp.TimestampFlags.AccessTime;
        accessTime = value;
    }

    public global::System.DateTime GetCreateTime() {
        return createTime;
    }

    public void SetCreateTime( global::System.DateTime value ) {
        if ( !IsValidTime( value ) ) {
            throw new global::System.ArgumentOutOfRangeException( StringDecoder.Lookup( 1450702527 ) );
        }
        flags |= ExtendedTimestamp.TimestampFlags.CreateTime;
        createTime = value;
    }

    private ExtendedTimestamp.TimestampFlags GetFlags() {
        return flags;
    }

    private void SetFlags( ExtendedTimestamp.TimestampFlags value ) {
        flags = value;
    }

}
