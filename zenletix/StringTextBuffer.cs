/*
 * Keeps text in one immutable string, so every insert or remove builds a new string; Replace is a
 * remove followed by an insert.
 */
using System;
using System.Collections.Generic;
using System.Text;

sealed class StringTextBuffer : ITextBuffer
{
    private string _text = string.Empty;

    public int GetLength()
    {
        return _text.Length;
    }

    public void Insert(int index, string text)
    {
        // Null text is ignored, so Replace with null only removes.
        if (text != null)
            _text = _text.Insert(index, text);
    }

    public void Remove(int index, int length)
    {
        _text = _text.Remove(index, length);
    }

    public void Replace(int index, int length, string s)
    {
        Remove(index, length);
        Insert(index, s);
    }

    public string GetText(int index, int length)
    {
        // Returns the stored string itself when the request covers all of it from index 0;
        // otherwise the length is clamped to what remains after index.
        return length == 0 ? string.Empty : (index != 0 || length < _text.Length) ? _text.Substring(index, Math.Min(length, _text.Length - index)) : _text;
    }

    public char GetChar(int index)
    {
        // An index equal to the length yields '\0' as an end marker instead of throwing.
        return index == GetLength() ? '\0' : _text[index];
    }

    public void Append(string value)
    {
        _text = value;
    }

    public static ITextBuffer LoadFile(string filePath)
    {
        if (!System.IO.File.Exists(filePath)) throw new System.IO.FileNotFoundException(filePath);

        var sb = new StringTextBuffer();
        // Encoding.Default is the system's ANSI code page on .NET Framework.
        sb.Append(FileReader.Read(filePath, Encoding.Default));
        return sb;
    }
}
