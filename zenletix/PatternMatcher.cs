/*
 * Checks whether an IDocument holds a pattern at an exact offset by reading characters one at a
 * time through GetChar. Each method returns false without reading when length differs from the
 * pattern's length or offset + length passes GetLength, so on a 5-character document offset 3 with
 * length 3 fails. The string and char[] overloads behave the same. The IgnoreCase variants compare
 * char.ToUpper of both sides only when the flag is set, and otherwise defer to the exact match.
 */
using System;

internal sealed class PatternMatcher
{
    // Methods
    public static bool MatchesAt(IDocument document, int offset, int length, string pattern)
    {
        if (length != pattern.Length || document.GetLength() < (offset + length))
        {
            return false;
        }
        for (int i = 0; i < length; i++)
        {
            if (document.GetChar(offset + i) != pattern[i])
            {
                return false;
            }
        }
        return true;
    }

    public static bool MatchesAtIgnoreCase(IDocument document, bool ignoreCase, int offset, int length, string pattern)
    {
        if (!ignoreCase)
        {
            return MatchesAt(document, offset, length, pattern);
        }
        if (length != pattern.Length || document.GetLength() < (offset + length))
        {
            return false;
        }
        for (int i = 0; i < length; i++)
        {
            // ToUpper uses the current culture's casing rules.
            if (char.ToUpper(document.GetChar(offset + i)) != char.ToUpper(pattern[i]))
            {
                return false;
            }
        }
        return true;
    }

    public static bool MatchesAt(IDocument document, int offset, int length, char[] pattern)
    {
        if (length != pattern.Length || document.GetLength() < (offset + length))
        {
            return false;
        }
        for (int i = 0; i < length; i++)
        {
            if (document.GetChar(offset + i) != pattern[i])
            {
                return false;
            }
        }
        return true;
    }

    public static bool MatchesAtIgnoreCase(IDocument document, bool ignoreCase, int offset, int length, char[] pattern)
    {
        if (!ignoreCase)
        {
            return MatchesAt(document, offset, length, pattern);
        }
        if (length != pattern.Length || document.GetLength() < (offset + length))
        {
            return false;
        }
        for (int i = 0; i < length; i++)
        {
            if (char.ToUpper(document.GetChar(offset + i)) != char.ToUpper(pattern[i]))
            {
                return false;
            }
        }
        return true;
    }

}
