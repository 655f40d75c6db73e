/*
 * Reads a compressed byte array bit by bit, least significant bit first. m_bits holds the buffered
 * bits and is refilled 16 at a time from pairs of bytes between m_start and m_end. SetInput and
 * ReadBytes keep the number of unread bytes even, so each refill finds a full pair. Bits are taken
 * with PeekBits then SkipBits, or with ReadBits. AlignToByte must come before ReadBytes, which
 * SlidingWindow.ReadFrom uses for stored runs. New input is accepted only after the previous bytes
 * are used up.
 */
using System;

sealed class BitReader
{
    byte[] m_buffer;
    int m_bitCount;
    int m_end;
    int m_start;
    /// <summary>
    /// Bit accumulator consumed from its lowest bit; m_bitCount tells how many low bits are valid.
    /// </summary>
    uint m_bits;

    public int PeekBits(int Count)
    {
        if (m_bitCount < Count)
        {
            // -1 signals that too few bits are held and no input bytes remain to refill.
            if (m_start == m_end)
                return -1;

            // Adds two bytes, low byte first, above the bits already held. Only one refill is
            // done, so at most 16 bits are guaranteed per peek.
            m_bits |= (uint)((m_buffer[m_start++] & 0xFF |
                (m_buffer[m_start++] & 0xFF) << 8) <<
                m_bitCount);

            m_bitCount              += 16;
        }

        // Masks the low Count bits; with m_bits 0b1011 and Count 3 the result is 3.
        return (int)(m_bits & (1 << Count) - 1);
    }

    public void SkipBits(int Len)
    {
        // m_bitCount is not checked here; ReadBits calls this only after a successful peek.
        m_bits >>= Len;
        m_bitCount -= Len;
    }

    public int ReadBits(int _Read)
    {
        int Read = PeekBits(_Read);
        if (Read >= 0) SkipBits(_Read);
        return Read;
    }

    /// <summary>
    /// Returns the number of bits available in the buffer.
    /// </summary>
    /// <returns>The number of bits available.</returns>
    public int GetBitCount()
    {
        return m_bitCount;
    }

    /// <summary>
    /// Returns the available bytes.
    /// </summary>
    /// <returns>The number of bytes available on the input buffer.</returns>
    public int GetRemainingBytes()
    {
        return m_end - m_start
            + (m_bitCount >> 3);
    }

    /// <summary>
    /// Skips to the next byte boundary.
    /// </summary>
    public void AlignToByte()
    {
        // Drops the partial byte; with 13 bits held it shifts out 5 and leaves 8.
        m_bits >>= m_bitCount & 7;
        m_bitCount &= -8;
    }

    /// <summary>
    /// Returns true if there is no available data.
    /// </summary>
    /// <returns>true if no more data can be alloted, false otherwise.</returns>
    public bool IsAtEnd()
    {
        return m_start == m_end;
    }

    /// <summary>
    /// Copy data from input data.
    /// </summary>
    /// <param name="Byte">The destination buffer.</param>
    /// <param name="Offset">The offset in the destination buffer.</param>
    /// <param name="Length">The number of bytes to copy.</param>
    /// <returns>The number of bytes copied over.</returns>
    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the length is
    /// less than zero.</exception>
    /// <exception cref="System.InvalidOperationException">Thrown if the stream is not
    /// aligned on a byte boundary.</exception>
    public int ReadBytes(byte[] Byte, int Offset, int Length)
    {
        if (Length < 0) throw new ArgumentOutOfRangeException(StringDecoder.Lookup(1450692083));
        if ((m_bitCount & 7) != 0) throw new InvalidOperationException(StringDecoder.Lookup(1450669989));

        int Result = 0;

        // Whole bytes still in the accumulator come out first, lowest first, to keep stream order.
        while (m_bitCount > 0 && Length > 0)
        {
            Byte[Offset++] = (byte)m_bits;
            m_bits >>= 8;
            m_bitCount -= 8;
            Length--;
            Result++;
        }

        if (Length == 0) return Result;

        // The accumulator is empty at this point, so the rest is copied straight from the input
        // array, capped at what remains.
        int Remaining = m_end - m_start;
        if (Length > Remaining)
            Length = Remaining;

        Array.Copy(m_buffer, m_start, Byte, Offset, Length);
        m_start += Length;

        // If an odd number of bytes remain, one moves into the accumulator so PeekBits can keep
        // refilling in pairs.
        if ((m_start - m_end & 1) != 0)
        {
            m_bits = m_buffer[m_start++] & 255u;
            m_bitCount = 8;
        }

        return Result + Length;
    }

    /// <summary>
    /// Resets the input buffer.
    /// </summary>
    public void ClearBits()
    {
        m_bits = 0;
        m_bitCount = 0;
        m_start = m_end = 0;
    }

    /// <summary>
    /// Sets a new source of data.
    /// </summary>
    /// <param name="Byte">The new data source.</param>
    /// <param name="Offset">The offset from which to start reading.</param>
    /// <param name="Length">The number of bytes to read.</param>
    /// <exception cref="System.ArgumentNullException">Thrown if the specified buffer is a
    /// null reference.</exception>
    /// <exception cref="System.ArgumentOutOfRangeException">Thrown if the offset or lenght
    /// specified exceed the specified boundaries.</exception>
    /// <exception cref="System.InvalidOperationException">Thrown when there is still data
    /// to process in the input buffer.</exception>
    public void SetInput(byte[] Byte, int Offset, int Length)
    {
        if (Byte == null)
            throw new       ArgumentNullException(StringDecoder.Lookup(1450657667));

        if (Offset < 0)
            throw new       ArgumentOutOfRangeException(StringDecoder.Lookup(1450691715), StringDecoder.Lookup(1450668169));

        if (Length < 0)
            throw new       ArgumentOutOfRangeException(StringDecoder.Lookup(1450673107), StringDecoder.Lookup(1450668169));

        // Bits already in the accumulator are kept and read before the new data.
        if (m_start < m_end)
            throw new       InvalidOperationException(StringDecoder.Lookup(1450669963));

        int Total = Offset + Length;

        // Offset > Total catches int overflow of Offset + Length.
        if (Offset > Total || Total > Byte.Length)
            throw new       ArgumentOutOfRangeException(StringDecoder.Lookup(1450673107));

        // An odd length puts its first byte into the accumulator above the held bits, leaving an
        // even count; Length 5 leaves 4 bytes in the range.
        if ((Length & 1) != 0)
        {
            m_bits |= (uint)((Byte[Offset++] & 0xFF) << m_bitCount);
            m_bitCount += 8;
        }

        m_buffer = Byte;
        m_start = Offset;
        m_end = Total;
    }
}
