/*
 * Decodes a raw deflate stream (RFC 1951, no zlib header): stored, fixed-Huffman and
 * dynamic-Huffman blocks. Bits come from a BitReader; literals, back-references and stored runs go
 * into a SlidingWindow, which is drained into the result whenever it could not take a longest
 * match. Huffman codes are decoded one bit at a time against the count of codes of each length.
 */
using System;
using System.IO;

sealed class RawInflater
{
    static readonly int[] LengthBase = { 3, 4, 5, 6, 7, 8, 9, 10, 11, 13, 15, 17, 19, 23, 27, 31, 35, 43, 51, 59, 67, 83, 99, 115, 131, 163, 195, 227, 258 };
    static readonly int[] LengthExtra = { 0, 0, 0, 0, 0, 0, 0, 0, 1, 1, 1, 1, 2, 2, 2, 2, 3, 3, 3, 3, 4, 4, 4, 4, 5, 5, 5, 5, 0 };
    static readonly int[] DistanceBase = { 1, 2, 3, 4, 5, 7, 9, 13, 17, 25, 33, 49, 65, 97, 129, 193, 257, 385, 513, 769, 1025, 1537, 2049, 3073, 4097, 6145, 8193, 12289, 16385, 24577 };
    static readonly int[] DistanceExtra = { 0, 0, 0, 0, 1, 1, 2, 2, 3, 3, 4, 4, 5, 5, 6, 6, 7, 7, 8, 8, 9, 9, 10, 10, 11, 11, 12, 12, 13, 13 };
    static readonly int[] CodeLengthOrder = { 16, 17, 18, 0, 8, 7, 9, 6, 10, 5, 11, 4, 12, 3, 13, 2, 14, 1, 15 };

    readonly BitReader input = new BitReader();
    readonly SlidingWindow window = new SlidingWindow();
    readonly MemoryStream output = new MemoryStream();

    /// <summary>
    /// Returns the bytes the raw deflate data decodes to.
    /// </summary>
    public static byte[] Inflate(byte[] data)
    {
        RawInflater inflater = new RawInflater();
        inflater.input.SetInput(data, 0, data.Length);
        bool last;
        do
        {
            last = inflater.Bits(1) == 1;
            int type = inflater.Bits(2);
            if (type == 0)
                inflater.Stored();
            else if (type == 1)
                inflater.Codes(FixedLiterals, FixedDistances);
            else if (type == 2)
                inflater.Dynamic();
            else
                throw new InvalidDataException();
        } while (!last);
        inflater.Drain();
        return inflater.output.ToArray();
    }

    int Bits(int count)
    {
        int value = input.ReadBits(count);
        if (value < 0)
            throw new EndOfStreamException();
        return value;
    }

    void Drain()
    {
        byte[] buffer = new byte[window.GetAvailable()];
        window.Read(buffer, 0, buffer.Length);
        output.Write(buffer, 0, buffer.Length);
    }

    void Stored()
    {
        input.AlignToByte();
        int length = Bits(16);
        if (Bits(16) != (~length & 0xFFFF))
            throw new InvalidDataException();
        while (length > 0)
        {
            if (window.GetFreeSpace() == 0)
                Drain();
            int copied = window.ReadFrom(input, length);
            if (copied == 0)
                throw new EndOfStreamException();
            length -= copied;
        }
    }

    void Codes(Huffman literals, Huffman distances)
    {
        while (true)
        {
            if (window.GetFreeSpace() < 258)
                Drain();
            int symbol = Decode(literals);
            if (symbol < 256)
            {
                window.WriteByte(symbol);
                continue;
            }
            if (symbol == 256)
                return;
            symbol -= 257;
            if (symbol >= 29)
                throw new InvalidDataException();
            int length = LengthBase[symbol] + Bits(LengthExtra[symbol]);
            int code = Decode(distances);
            if (code >= 30)
                throw new InvalidDataException();
            int distance = DistanceBase[code] + Bits(DistanceExtra[code]);
            window.CopyMatch(length, distance);
        }
    }

    void Dynamic()
    {
        int literalCount = Bits(5) + 257;
        int distanceCount = Bits(5) + 1;
        int codeLengthCount = Bits(4) + 4;
        int[] lengths = new int[19];
        for (int i = 0; i < codeLengthCount; i++)
            lengths[CodeLengthOrder[i]] = Bits(3);
        Huffman codeLengths = new Huffman(lengths, 19);

        lengths = new int[literalCount + distanceCount];
        int index = 0;
        while (index < lengths.Length)
        {
            int symbol = Decode(codeLengths);
            if (symbol < 16)
            {
                lengths[index++] = symbol;
                continue;
            }
            int value = 0;
            int repeat;
            if (symbol == 16)
            {
                if (index == 0)
                    throw new InvalidDataException();
                value = lengths[index - 1];
                repeat = 3 + Bits(2);
            }
            else if (symbol == 17)
                repeat = 3 + Bits(3);
            else
                repeat = 11 + Bits(7);
            if (index + repeat > lengths.Length)
                throw new InvalidDataException();
            while (repeat-- > 0)
                lengths[index++] = value;
        }

        int[] distanceLengths = new int[distanceCount];
        Array.Copy(lengths, literalCount, distanceLengths, 0, distanceCount);
        Codes(new Huffman(lengths, literalCount), new Huffman(distanceLengths, distanceCount));
    }

    /// <summary>
    /// Reads one code bit by bit, first bit the code's most significant, and returns its symbol.
    /// </summary>
    int Decode(Huffman table)
    {
        int code = 0;
        int first = 0;
        int index = 0;
        for (int length = 1; length <= 15; length++)
        {
            code |= Bits(1);
            int count = table.Counts[length];
            if (code - first < count)
                return table.Symbols[index + code - first];
            index += count;
            first = (first + count) << 1;
            code <<= 1;
        }
        throw new InvalidDataException();
    }

    static readonly Huffman FixedLiterals = new Huffman(FixedLengths(288, 0), 288);
    static readonly Huffman FixedDistances = new Huffman(FixedLengths(30, 5), 30);

    static int[] FixedLengths(int count, int all)
    {
        int[] lengths = new int[count];
        for (int i = 0; i < count; i++)
            lengths[i] = all != 0 ? all : i < 144 ? 8 : i < 256 ? 9 : i < 280 ? 7 : 8;
        return lengths;
    }

    /// <summary>
    /// A canonical Huffman code: the number of codes of each length and the symbols in code order.
    /// </summary>
    sealed class Huffman
    {
        public readonly int[] Counts = new int[16];
        public readonly int[] Symbols;

        public Huffman(int[] lengths, int count)
        {
            Symbols = new int[count];
            for (int i = 0; i < count; i++)
                Counts[lengths[i]]++;
            Counts[0] = 0;
            int[] offsets = new int[16];
            for (int length = 1; length < 15; length++)
                offsets[length + 1] = offsets[length] + Counts[length];
            for (int i = 0; i < count; i++)
                if (lengths[i] != 0)
                    Symbols[offsets[lengths[i]]++] = i;
        }
    }
}
