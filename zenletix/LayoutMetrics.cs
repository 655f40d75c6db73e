/// <summary>
/// The selected columns of one line: FirstColumn up to (not including) LastColumn. FullLine stands
/// for a line the selection covers whole, with its line break; None for a line outside it.
/// </summary>
internal sealed class LayoutMetrics
{
    public static readonly LayoutMetrics FullLine = new LayoutMetrics(0, int.MaxValue);
    public static readonly LayoutMetrics None = new LayoutMetrics(-1, -1);

    private readonly int firstColumn;
    private readonly int lastColumn;

    public LayoutMetrics(int firstColumn, int lastColumn)
    {
        this.firstColumn = firstColumn;
        this.lastColumn = lastColumn;
    }

    public int FirstColumn()
    {
        return firstColumn;
    }

    public int LastColumn()
    {
        return lastColumn;
    }

    public override bool Equals(object obj)
    {
        LayoutMetrics other = obj as LayoutMetrics;
        return other != null && other.firstColumn == firstColumn && other.lastColumn == lastColumn;
    }

    public override int GetHashCode()
    {
        return firstColumn ^ (lastColumn << 16);
    }
}
