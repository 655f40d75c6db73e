using System;
using System.Collections.Generic;
using System.Xml;

/// <summary>
/// A loaded highlighting definition (ConfigLoader fills it): its name, file extensions, named
/// styles, variables, default style and rule sets. As the document's highlighter it splits each
/// line into runs: spans (comments, strings), keywords of the rule sets, and plain text.
/// </summary>
internal sealed class HighlightingDefinition : ISearchProvider
{
    private readonly string name;
    private readonly List<string> extensions = new List<string>();
    private readonly Dictionary<string, ColorStyle> styles = new Dictionary<string, ColorStyle>();
    private readonly Dictionary<string, string> variables = new Dictionary<string, string>();
    private readonly List<ActionResult> ruleSets = new List<ActionResult>();
    private ColorStyle defaultStyle = PlainStyle();

    public HighlightingDefinition(string name)
    {
        this.name = name;
    }

    /// <summary>Black text, for a definition that names no default style.</summary>
    private static ColorStyle PlainStyle()
    {
        XmlElement element = new XmlDocument().CreateElement("Default");
        element.SetAttribute("p", "#000000");
        return new ColorStyle(element);
    }

    public string GetName()
    {
        return name;
    }

    public void Add(string[] fileExtensions)
    {
        foreach (string extension in fileExtensions)
            extensions.Add(extension.Trim().ToUpperInvariant());
    }

    public void Add(string styleName, ColorStyle style)
    {
        styles[styleName] = style;
    }

    public void Add(ColorStyle style)
    {
        defaultStyle = style;
    }

    public void Add(ActionResult ruleSet)
    {
        ruleSets.Add(ruleSet);
    }

    public Dictionary<string, string> GetVariables()
    {
        return variables;
    }

    /// <summary>True when the definition lists the extension (with its dot, e.g. ".cs").</summary>
    public bool HasExtension(string extension)
    {
        return extensions.Contains(extension.ToUpperInvariant());
    }

    public ColorStyle GetSheet(string styleName)
    {
        ColorStyle style;
        styles.TryGetValue(styleName, out style);
        return style;
    }

    public void LoadSheet(IDocument document)
    {
        List<LineInfo> lines = new List<LineInfo>();
        for (int index = 0; index < document.GetLineCount(); index++)
            lines.Add(document.GetLine(index));
        LoadSheets(document, lines);
    }

    public void LoadSheets(IDocument document, List<LineInfo> lines)
    {
        foreach (LineInfo line in lines)
            line.SetRuns(SplitLine(document, line));
    }

    /// <summary>The runs of one line: single spaces and tabs, spans, words and single other characters.</summary>
    private List<StyledRun> SplitLine(IDocument document, LineInfo line)
    {
        List<StyledRun> runs = new List<StyledRun>();
        string text = document.GetText(line.GetOffset(), line.GetLength());
        ActionResult rules = ruleSets.Count > 0 ? ruleSets[0] : null;
        int column = 0;
        while (column < text.Length)
        {
            int length;
            ColorStyle style = defaultStyle;
            ActionResult.Span span = rules != null ? rules.SpanAt(text, column) : null;
            if (span != null)
            {
                length = span.GetLength(text, column);
                style = span.Style;
            }
            else if (char.IsLetterOrDigit(text[column]) || text[column] == '_')
            {
                length = 1;
                while (column + length < text.Length && (char.IsLetterOrDigit(text[column + length]) || text[column + length] == '_')) length++;
                ColorStyle keyword = rules != null ? rules.FindKeyword(text.Substring(column, length)) : null;
                if (keyword != null) style = keyword;
            }
            else
            {
                length = 1;
            }
            runs.Add(new StyledRun(document, line, column, length, style, false));
            column += length;
        }
        return runs;
    }
}
