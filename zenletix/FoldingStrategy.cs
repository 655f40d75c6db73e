/*
 * The fold strategy that SpanManager.SetSpanData runs: each pair of braces and each XML element
 * that opens and closes on different lines becomes a fold region, from its opening brace or tag
 * up to its closing one, so a folded block shows as the region's text followed by the closing
 * brace or tag.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

internal sealed class FoldingStrategy : IQueryProvider
{
    private static readonly Regex Tag = new Regex(@"<(/?)([A-Za-z_][\w:.-]*)[^<>]*?(/?)>");

    public List<GridCell> Execute(IDocument document, string query, object state)
    {
        string text = document.GetText();
        List<GridCell> regions = new List<GridCell>();
        Stack<int> braces = new Stack<int>();
        for (int i = 0; i < text.Length; i++)
        {
            if (text[i] == '{')
                braces.Push(i);
            else if (text[i] == '}' && braces.Count > 0)
                AddRegion(document, regions, braces.Pop(), i);
        }

        List<KeyValuePair<string, int>> elements = new List<KeyValuePair<string, int>>();
        foreach (Match tag in Tag.Matches(text))
        {
            string name = tag.Groups[2].Value;
            if (tag.Groups[1].Length == 0)
            {
                if (tag.Groups[3].Length == 0)
                    elements.Add(new KeyValuePair<string, int>(name, tag.Index));
                continue;
            }
            // A closing tag closes the nearest open element of its name and those opened inside it.
            int open = elements.FindLastIndex(element => element.Key == name);
            if (open < 0)
                continue;
            AddRegion(document, regions, elements[open].Value, tag.Index);
            elements.RemoveRange(open, elements.Count - open);
        }
        return regions;
    }

    private static void AddRegion(IDocument document, List<GridCell> regions, int start, int end)
    {
        TextPosition from = document.GetPosition(start);
        TextPosition to = document.GetPosition(end);
        if (from.GetLine() != to.GetLine())
            regions.Add(new GridCell(document, from.GetLine(), from.GetColumn(), to.GetLine(), to.GetColumn()));
    }
}
