/*
 * Acts as the circular 32 KB output window of an LZ-style decoder. Literal bytes, back-references
 * and stored runs pulled from a BitReader are all written at m_end. m_start counts written bytes
 * that Read has not yet copied out, and every write throws once that count would pass WindowSize,
 * so callers must drain output with Read between writes.
 */
using System;

sealed class SlidingWindow
{
    readonly byte[] m_window = new byte[       WindowSize];
    int m_end;
    /// <summary>
    /// Number of bytes written but not yet returned by Read; GetFreeSpace and GetAvailable are
    /// derived from it.
    /// </summary>
    int m_start;

    public SlidingWindow()
    { }

    public const int WindowSize       = 0x8000;

    public void WriteByte(int Byte)
    {
        if (m_start++ == WindowSize)
            throw new       InvalidOperationException(StringDecoder.Lookup(1450670018));

        m_window[m_end++] = (byte)Byte;
        m_end &= WindowSize - 1;
    }

    public void CopyMatch(int Length, int Distance)
    {
        int Sum       = m_start + Length;
        m_start        = Sum;

        if (Sum > WindowSize)
            throw new       InvalidOperationException(StringDecoder.Lookup(1450670018));

        // Source index Distance bytes behind the write position, wrapped; with m_end 10 and
        // Distance 20 it is 32758.
        int AdjustedDistance      = m_end - Distance & WindowSize - 1;
        int StartAdjustment       = WindowSize - Length;

        // Both source and destination end before the array end, so no index needs masking here.
        if ((AdjustedDistance <= StartAdjustment && m_end < StartAdjustment))
        {
            // special path for non-wrapping copies
            if (Length <= Distance)
            {
                Array.Copy(m_window, AdjustedDistance, m_window, m_end, Length);
                m_end += Length;
            }
            else
            {
                // Source overlaps destination, so bytes are copied one at a time and bytes just
                // written are read again; Distance 1 with Length 4 repeats the last byte four
                // times.
                while (Length-- > 0)
                    m_window[m_end++] = m_window[AdjustedDistance++];
            }
        }
        else
            CopyRange(AdjustedDistance, Length, Distance);
    }

    void CopyRange(int Adjusted, int Length, int Orig)
    {
        while (Length-- > 0)
        {
            m_window[m_end++] = m_window[Adjusted++];
            m_end         &= WindowSize - 1;
            Adjusted      &= WindowSize - 1;
        }
    }

    public int ReadFrom(BitReader Input, int Length)
    {
        // Clamped to free window space and to the bytes the reader still holds.
        Length = Math.Min(Math.Min(Length, WindowSize - m_start), Input.GetRemainingBytes());
        int n2 = WindowSize - m_end;

        int Count;
        // A run past the array end is split: with m_end 32700 and Length 100, 68 bytes go to the
        // tail and 32 to index 0, unless the first read comes up short.
        if (Length > n2)
        {
            Count = Input.ReadBytes(m_window, m_end, n2);
            if (Count == n2)
                Count += Input.ReadBytes(m_window, 0, Length - n2);
        }
        else
            Count = Input.ReadBytes(m_window, m_end, Length);

        int end = m_end;
        m_end = end + Count & WindowSize - 1;
        m_start += Count;

        return Count;
    }

    public void LoadWindow(byte[] Byte, int globals, int buffer)
    {
        if (Byte == null) throw new ArgumentNullException(StringDecoder.Lookup(1450670036));
        if (m_start > 0) throw new       InvalidOperationException();
        // Only the last WindowSize bytes are kept; 40000 bytes skip the first 7232.
        if (buffer > WindowSize)
        {
            globals       += buffer - WindowSize;
            buffer       = WindowSize;
        }
        Array.Copy(Byte, globals, m_window, 0, buffer);
        // m_start stays 0, so the loaded bytes serve as history for CopyMatch, not as output.
        m_end          = buffer & WindowSize - 1;
    }

    public int GetFreeSpace()
    {
        return WindowSize - m_start;
    }

    public int GetAvailable()
    {
        return m_start;
    }

    public int Read(byte[] Byte, int buffer, int available)
    {
        int end = m_end;
        if (available > m_start)
        {
            available     = m_start;
        }
        else
        {
            // Position just past the oldest available pending bytes, which are the ones returned.
            end   = m_end - m_start + available & WindowSize - 1;
        }

        int orig = available;
        int adjusted = available - end;

        // The range wraps; with m_end 10 and 30 pending, the 20 bytes at 32748 are copied first,
        // then 10 from index 0.
        if (adjusted > 0)
        {
            Array.Copy(m_window, WindowSize -   adjusted, Byte, buffer, adjusted);
            buffer        += adjusted;
            available      = end;
        }

        Array.Copy(m_window, end - available, Byte, buffer, available);

        m_start        -= orig;
        if (m_start < 0) throw new       InvalidOperationException();
        return orig;
    }

    public void Reset()
    {
        m_end          = m_start       = 0;
    }
}
