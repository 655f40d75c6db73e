/*
 * Stores editable text in one char array with a gap. The logical text is
 * chars[0..capacityBeforeGap) followed by chars[capacityAfterGap..end), and gapLength is the space
 * between them. Every edit goes through Replace. It moves the gap to the edit point with
 * ReallocGap, reallocates through CheckGapSize when the gap is too small, then writes the new text
 * at the gap start. Reads translate logical positions by skipping the gap. Members that call
 * CheckThread must run on the thread that created the instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

sealed class GapBuffer : ITextBuffer
{
    /// <summary>
    /// Captured at construction; CheckThread compares against it. Append and GetLength do not
    /// check.
    /// </summary>
    private int storedThreadId = Thread.CurrentThread.ManagedThreadId;
    private char[] chars = new char[0];
    private int capacityBeforeGap;
    private int capacityAfterGap;
    private int gapLength;

    private void CheckThread()
    {
        bool sameThread = Thread.CurrentThread.ManagedThreadId == storedThreadId;
        if(!sameThread)
        {
            throw new InvalidOperationException("Multi threading is not allowed <StringBuffer>.");
        }
    }

    public int GetLength()
    {
        return chars.Length - gapLength;
    }

    public void Append(string value)
    {
        // Replaces the whole contents rather than adding to them, leaving an empty gap at position
        // 0; null becomes empty text.
        string s = value;
        bool condition = s != null;
        if(!condition)
        {
            s = string.Empty;
        }
        chars = s.ToCharArray();
        capacityBeforeGap = capacityAfterGap = gapLength = 0;
    }

    public char GetChar(int index)
    {
        CheckThread();
        bool condition;
        condition = index >= 0 && index < GetLength();
        if(!condition)
        {
            throw new ArgumentOutOfRangeException("index", index, "Invalid range: 0-" + GetLength());
        }
        // Example: with chars a b _ _ c d and the gap at 2..4, index 1 reads chars[1] = b and
        // index 2 reads chars[4] = c.
        char result = index < capacityBeforeGap ? chars[index] : chars[index + gapLength];
        return result;
    }

    public string GetText(int startPosition, int length)
    {
        CheckThread();
        bool condition;
        condition = startPosition >= 0 && startPosition <= GetLength();
        if(!condition)
        {
            throw new ArgumentOutOfRangeException("index", startPosition, "Invalid range: 0-" + GetLength());
        }
        condition = length >= 0 && startPosition + length <= GetLength();
        if(!condition)
        {
            throw new ArgumentOutOfRangeException("length", length, "Invalid length at position " + startPosition + ", text length " + GetLength());
        }
        int end = startPosition + length;
        // There are three cases: the range ends before the gap, starts after it, or straddles it
        // and is stitched from both sides. With the layout above, start 1 and length 2 give b plus
        // c.
        condition = end >= capacityBeforeGap;
        string result;
        if(!condition)
        {
            result = new string(chars, startPosition, length);
        }
        else
        {
            condition = startPosition <= capacityBeforeGap;
            if(!condition)
            {
                result = new string(chars, startPosition + gapLength, length);
            }
            else
            {
                int frontLength = capacityBeforeGap - startPosition;
                int afterLength = end - capacityBeforeGap;
                var sb = new StringBuilder(frontLength + afterLength);
                sb.Append(chars, startPosition, frontLength);
                sb.Append(chars, capacityAfterGap, afterLength);
                result = sb.ToString();
            }
        }
        return result;
    }

    public void Insert(int gapPosition, string text)
    {
        Replace(gapPosition, 0, text);
    }

    public void Remove(int gapPosition, int length)
    {
        Replace(gapPosition, length, string.Empty);
    }

    public void Replace(int gapPosition, int length, string text)
    {
        bool condition = text != null;
        if(!condition)
        {
            text = string.Empty;
        }
        CheckThread();
        condition = gapPosition >= 0 && gapPosition <= GetLength();
        if(!condition)
        {
            throw new ArgumentOutOfRangeException("index", gapPosition, "Invalid range: 0-" + GetLength());
        }
        condition = length >= 0 && gapPosition + length <= GetLength();
        if(!condition)
        {
            throw new ArgumentOutOfRangeException("length", length, "Invalid range: 0-" + GetLength());
        }
        // Moves the gap to gapPosition with room for the net growth text.Length - length. A
        // negative value, meaning a net removal, never forces a reallocation.
        ReallocGap(gapPosition, text.Length - length);
        // Extending the gap end over the next length characters deletes them without copying.
        capacityAfterGap += length;
        text.CopyTo(0, chars, capacityBeforeGap, text.Length);
        capacityBeforeGap += text.Length;
        gapLength = capacityAfterGap - capacityBeforeGap;
        // A gap over 2048 characters, for example after a large removal, is shrunk by reallocating
        // with a 128-character gap.
        condition = gapLength > 2048;
        if(condition)
        {
            CheckGapSize(capacityBeforeGap, 128);
        }
    }

    private void ReallocGap(int gapPosition, int length)
    {
        // A big enough gap is moved one character at a time. Moving left copies characters from
        // before the gap to just inside its far end; moving right pulls characters from after the
        // gap forward.
        bool condition = gapLength >= length;
        if(!condition)
        {
            CheckGapSize(gapPosition, length);
        }
        else
        {
            condition = gapPosition < capacityBeforeGap;
            if(condition)
            {
                while(gapPosition < capacityBeforeGap)
                {
                    chars[--capacityAfterGap] = chars[--capacityBeforeGap];
                }
            }
            else
            {
                while(gapPosition > capacityBeforeGap)
                {
                    chars[capacityBeforeGap++] = chars[capacityAfterGap++];
                }
            }
        }
    }

    private void CheckGapSize(int gapPosition, int length)
    {
        // Gaps are never allocated smaller than 128; the new array holds the current text plus the
        // gap.
        bool condition = length >= 128;
        if(!condition)
        {
            length = 128;
        }
        var newBuffer = new char[GetLength() + length];
        condition = gapPosition < capacityBeforeGap;
        if(condition)
        {
            // Gap moves left: the prefix stays, the text between gapPosition and the old gap goes
            // after the new gap, and the old tail is copied to the end.
            Array.Copy(chars, 0, newBuffer, 0, gapPosition);
            Array.Copy(chars, gapPosition, newBuffer, gapPosition + length, capacityBeforeGap - gapPosition);
            Array.Copy(chars, capacityAfterGap, newBuffer, newBuffer.Length - (chars.Length - capacityAfterGap), chars.Length - capacityAfterGap);
        }
        else
        {
            // Gap moves right or stays put: text after the old gap up to gapPosition joins the
            // prefix, and the rest goes after the new gap. Example: after Append("abcd"),
            // Insert(2, "X") arrives here with gapPosition 2. The result is 132 chars: ab, a
            // 128-char gap, then cd. Replace then writes X, leaving a 127-char gap.
            Array.Copy(chars, 0, newBuffer, 0, capacityBeforeGap);
            Array.Copy(chars, capacityAfterGap, newBuffer, capacityBeforeGap, gapPosition - capacityBeforeGap);
            int afterGapLength = newBuffer.Length - (gapPosition + length);
            Array.Copy(chars, chars.Length - afterGapLength, newBuffer, gapPosition + length, afterGapLength);
        }
        capacityBeforeGap = gapPosition;
        capacityAfterGap = gapPosition + length;
        gapLength = length;
        chars = newBuffer;
    }
}
