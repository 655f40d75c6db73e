using System;

internal sealed class PatternMatcher
{
    // Methods
    public static bool MatchesAt(IDocument document, int m, int n, string fs)
    {
        if (n != fs.Length || document.GetLength() < (m + n))
        {
            return false;
        }
        for (int i = 0; i < n; i++)
        {
            if (document.GetChar(m + i) != fs[i])
            {
                return false;
            }
        }
        return true;
    }

    public static bool MatchesAtIgnoreCase(IDocument document, bool ignoreCase, int m, int n, string fs)
    {
        if (!ignoreCase)
        {
            return MatchesAt(document, m, n, fs);
        }
        if (n != fs.Length || document.GetLength() < (m + n))
        {
            return false;
        }
        for (int i = 0; i < n; i++)
        {
            if (char.ToUpper(document.GetChar(m + i)) != char.ToUpper(fs[i]))
            {
                return false;
            }
        }
        return true;
    }

    public static bool MatchesAt(IDocument document, int m, int n, char[] fs)
    {
        if (n != fs.Length || document.GetLength() < (m + n))
        {
            return false;
        }
        for (int i = 0; i < n; i++)
        {
            if (document.GetChar(m + i) != fs[i])
            {
                return false;
            }
        }
        return true;
    }

    public static bool MatchesAtIgnoreCase(IDocument document, bool ignoreCase, int m, int n, char[] fs)
    {
        if (!ignoreCase)
        {
            return MatchesAt(document, m, n, fs);
        }
        if (n != fs.Length || document.GetLength() < (m + n))
        {
            return false;
        }
        for (int i = 0; i < n; i++)
        {
            if (char.ToUpper(document.GetChar(m + i)) != char.ToUpper(fs[i]))
            {
                return false;
            }
        }
        return true;
    }

}
