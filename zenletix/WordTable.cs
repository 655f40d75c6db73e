/// <summary>
/// The workbook window record (WINDOW1): position, size, the option flags at payload offset 8
/// (WordKind), the active and first visible sheet tab, the number of selected tabs and the tab bar
/// width.
/// </summary>
sealed internal partial class WordTable
{
    public WordTable(byte[] bytes, uint offset) : base(bytes, offset)
    {
    }

    [System.Flags]
    internal enum WordKind : ushort
    {
        None = 0,
        Hidden = 0x01,
        Minimized = 0x02,
        HScrollVisible = 0x08,
        VScrollVisible = 0x10,
        TabsVisible = 0x20
    }
}
