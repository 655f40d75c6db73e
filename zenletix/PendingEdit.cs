using System.Collections.Generic;

/// <summary>
/// Collects the lines that one edit takes out of the line table; Complete detaches them once the
/// edit is over.
/// </summary>
internal struct PendingEdit
{
    public List<LineInfo> removedLines;

    public void Add(LineInfo line)
    {
        if (removedLines == null) removedLines = new List<LineInfo>();
        removedLines.Add(line);
    }

    public void Complete()
    {
        if (removedLines == null) return;
        foreach (LineInfo line in removedLines)
            line.Position = default(PieceList.PieceEnumerator);
        removedLines = null;
    }
}
