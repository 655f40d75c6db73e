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
