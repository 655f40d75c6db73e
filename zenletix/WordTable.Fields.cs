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
