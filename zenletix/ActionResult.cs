using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// A rule set of a highlighting definition: keyword groups (&lt;KeyWords&gt; with &lt;Key word="…"/&gt;
/// children) and spans (&lt;Span&gt; with &lt;Begin&gt; and an optional &lt;End&gt;; without an end the span
/// runs to the end of the line), each in the style its element's attributes give.
/// </summary>
internal sealed class ActionResult
{
    private readonly bool ignoreCase;
    private readonly Dictionary<string, ColorStyle> keywords;
    private readonly List<Span> spans = new List<Span>();

    public ActionResult(XmlElement element)
    {
        ignoreCase = element.GetAttribute("ignorecase") == "true";
        keywords = new Dictionary<string, ColorStyle>(ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal);
        foreach (XmlElement group in element.GetElementsByTagName("KeyWords"))
        {
            ColorStyle style = new ColorStyle(group);
            foreach (XmlElement key in group.GetElementsByTagName("Key"))
                keywords[key.GetAttribute("word")] = style;
        }
        foreach (XmlElement span in element.GetElementsByTagName("Span"))
        {
            XmlElement end = span["End"];
            spans.Add(new Span(span["Begin"].InnerText, end != null ? end.InnerText : null, new ColorStyle(span)));
        }
    }

    /// <summary>The style of a keyword, or null when the word is none.</summary>
    public ColorStyle FindKeyword(string word)
    {
        ColorStyle style;
        keywords.TryGetValue(word, out style);
        return style;
    }

    /// <summary>The span that begins at column, or null.</summary>
    public Span SpanAt(string text, int column)
    {
        foreach (Span span in spans)
            if (string.CompareOrdinal(text, column, span.Begin, 0, span.Begin.Length) == 0)
                return span;
        return null;
    }

    internal sealed class Span
    {
        public readonly string Begin;
        public readonly string End;
        public readonly ColorStyle Style;

        public Span(string begin, string end, ColorStyle style)
        {
            Begin = begin;
            End = end;
            Style = style;
        }

        /// <summary>The length of the span starting at column: through its end, or to the end of the line.</summary>
        public int GetLength(string text, int column)
        {
            if (End == null) return text.Length - column;
            int end = text.IndexOf(End, column + Begin.Length, StringComparison.Ordinal);
            return end < 0 ? text.Length - column : end + End.Length - column;
        }
    }
}
