// Stands for the hex-box control (BinaryFileViewer's HexEditorControl, with HexCaseMode): a read-only
// hex view of a FileByteSource. Each row shows its offset (LineInfoVisible), its bytes in hex and,
// with StringViewVisible, the bytes as characters ('.' for control characters). Rows are read from
// the source only as they are drawn; the vertical scroll bar, the wheel and the keys scroll; a click
// or a drag selects bytes, Find selects the bytes it finds, Copy puts the selection on the clipboard.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

public enum HexCaseMode
{
    Lower,
    Upper
}

public class HexEditorControl : Control
{
    private const int FixedBytesPerLine = 16;
    private const int Gap = 4;

    private readonly VScrollBar scrollBar = new VScrollBar();
    private readonly HexContextMenu contextMenu;
    private FileByteSource byteSource;
    private HexCaseMode hexCasing = HexCaseMode.Upper;
    private bool stringViewVisible;
    private bool lineInfoVisible;
    private bool useFixedBytesPerLine;
    private bool vScrollBarVisible;
    private Color infoForeColor = Color.Gray;
    private Color shadowSelectionColor = Color.FromArgb(100, 60, 188, 255);
    private long firstLine;
    private long selectionStart;
    private long selectionLength;
    private long anchor = -1;

    public HexEditorControl()
    {
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
            | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserPaint, true);
        BackColor = SystemColors.Window;
        scrollBar.Dock = DockStyle.Right;
        scrollBar.Visible = false;
        scrollBar.Scroll += delegate { ScrollToLine(scrollBar.Value); };
        Controls.Add(scrollBar);
        contextMenu = new HexContextMenu(this);
        ContextMenuStrip = contextMenu.Strip;
    }

    /// <summary>
    /// The bytes the control shows; setting it clears the selection and scrolls to the top.
    /// </summary>
    public FileByteSource ByteSource
    {
        get { return byteSource; }
        set
        {
            byteSource = value;
            selectionStart = 0;
            selectionLength = 0;
            firstLine = 0;
            UpdateScrollBar();
            Invalidate();
        }
    }

    public HexContextMenu BuiltInContextMenu
    {
        get { return contextMenu; }
    }

    public HexCaseMode HexCasing
    {
        get { return hexCasing; }
        set { hexCasing = value; Invalidate(); }
    }

    public bool StringViewVisible
    {
        get { return stringViewVisible; }
        set { stringViewVisible = value; UpdateScrollBar(); Invalidate(); }
    }

    public bool LineInfoVisible
    {
        get { return lineInfoVisible; }
        set { lineInfoVisible = value; UpdateScrollBar(); Invalidate(); }
    }

    /// <summary>
    /// Whether every row holds 16 bytes; otherwise a row holds as many as the width allows.
    /// </summary>
    public bool UseFixedBytesPerLine
    {
        get { return useFixedBytesPerLine; }
        set { useFixedBytesPerLine = value; UpdateScrollBar(); Invalidate(); }
    }

    public bool VScrollBarVisible
    {
        get { return vScrollBarVisible; }
        set { vScrollBarVisible = value; scrollBar.Visible = value; UpdateScrollBar(); Invalidate(); }
    }

    /// <summary>
    /// The colour of the offsets.
    /// </summary>
    public Color InfoForeColor
    {
        get { return infoForeColor; }
        set { infoForeColor = value; Invalidate(); }
    }

    /// <summary>
    /// The colour of the selection while the control does not have the focus.
    /// </summary>
    public Color ShadowSelectionColor
    {
        get { return shadowSelectionColor; }
        set { shadowSelectionColor = value; Invalidate(); }
    }

    public long SelectionStart
    {
        get { return selectionStart; }
        set { selectionStart = value; Invalidate(); }
    }

    public long SelectionLength
    {
        get { return selectionLength; }
        set { selectionLength = value; Invalidate(); }
    }

    /// <summary>
    /// The number of bytes a row holds.
    /// </summary>
    public int BytesPerLine
    {
        get
        {
            if (useFixedBytesPerLine)
                return FixedBytesPerLine;
            int cell = CharWidth * (stringViewVisible ? 4 : 3);
            return Math.Max(1, (ViewWidth - HexLeft - Gap) / cell);
        }
    }

    /// <summary>
    /// The number of rows the source fills.
    /// </summary>
    public long LineCount
    {
        get
        {
            if (byteSource == null)
                return 0;
            return (byteSource.Length + BytesPerLine - 1) / BytesPerLine;
        }
    }

    /// <summary>
    /// The first row shown at the top.
    /// </summary>
    public long FirstVisibleLine
    {
        get { return firstLine; }
    }

    /// <summary>
    /// A row as text, as the control shows it: the offset, the bytes in hex, the characters.
    /// </summary>
    public string GetLineText(long line)
    {
        int perLine = BytesPerLine;
        long start = line * perLine;
        int count = (int)Math.Min(perLine, byteSource.Length - start);
        StringBuilder text = new StringBuilder();
        if (lineInfoVisible)
            text.Append(FormatHex(start, 8)).Append("  ");
        for (int i = 0; i < perLine; i++)
            text.Append(i < count ? FormatHex(byteSource.ReadByte(start + i), 2) : "  ").Append(' ');
        if (stringViewVisible)
        {
            text.Append(' ');
            for (int i = 0; i < count; i++)
                text.Append(ToPrintableChar(byteSource.ReadByte(start + i)));
        }
        return text.ToString().TrimEnd();
    }

    /// <summary>
    /// Finds the bytes from the index on; selects and shows them. Returns their index, or -1.
    /// </summary>
    public long Find(byte[] bytes, long startIndex)
    {
        if (byteSource == null || bytes.Length == 0)
            return -1;
        long last = byteSource.Length - bytes.Length;
        for (long index = Math.Max(0, startIndex); index <= last; index++)
        {
            int matched = 0;
            while (matched < bytes.Length && byteSource.ReadByte(index + matched) == bytes[matched])
                matched++;
            if (matched == bytes.Length)
            {
                Select(index, bytes.Length);
                ScrollByteIntoView(index);
                return index;
            }
        }
        return -1;
    }

    public bool CanCopy()
    {
        return byteSource != null && selectionLength > 0;
    }

    /// <summary>
    /// Puts the selected bytes on the clipboard, as text and as binary data.
    /// </summary>
    public void Copy()
    {
        if (!CanCopy())
            return;
        byte[] buffer = new byte[selectionLength];
        for (long i = 0; i < selectionLength; i++)
            buffer[i] = byteSource.ReadByte(selectionStart + i);
        DataObject data = new DataObject();
        data.SetData(typeof(string), Encoding.ASCII.GetString(buffer));
        data.SetData("BinaryData", new MemoryStream(buffer));
        Clipboard.SetDataObject(data, true);
    }

    public void SelectAll()
    {
        if (byteSource != null)
            Select(0, byteSource.Length);
    }

    private void Select(long start, long length)
    {
        selectionStart = start;
        selectionLength = length;
        Invalidate();
    }

    private int CharWidth
    {
        get { return Math.Max(1, TextRenderer.MeasureText("0", Font, Size.Empty, TextFormatFlags.NoPadding).Width); }
    }

    private int LineHeight
    {
        get { return Font.Height; }
    }

    private int ViewWidth
    {
        get { return ClientSize.Width - (vScrollBarVisible ? scrollBar.Width : 0); }
    }

    private int VisibleLines
    {
        get { return Math.Max(1, ClientSize.Height / LineHeight); }
    }

    private int HexLeft
    {
        get { return Gap + (lineInfoVisible ? CharWidth * 10 : 0); }
    }

    private int StringLeft
    {
        get { return HexLeft + BytesPerLine * CharWidth * 3 + CharWidth; }
    }

    private string FormatHex(long value, int digits)
    {
        return value.ToString((hexCasing == HexCaseMode.Upper ? "X" : "x") + digits);
    }

    private static char ToPrintableChar(byte value)
    {
        if (value <= 31 || value > 126 && value < 160)
            return '.';
        return (char)value;
    }

    private void ScrollToLine(long line)
    {
        long maxFirst = Math.Max(0, LineCount - VisibleLines);
        firstLine = Math.Max(0, Math.Min(line, maxFirst));
        if (vScrollBarVisible)
            scrollBar.Value = (int)Math.Min(firstLine, scrollBar.Maximum);
        Invalidate();
    }

    private void ScrollByteIntoView(long index)
    {
        long line = index / BytesPerLine;
        if (line < firstLine)
            ScrollToLine(line);
        else if (line >= firstLine + VisibleLines)
            ScrollToLine(line - VisibleLines + 1);
    }

    private void UpdateScrollBar()
    {
        int lines = (int)Math.Min(LineCount, int.MaxValue - VisibleLines);
        scrollBar.Minimum = 0;
        scrollBar.LargeChange = VisibleLines;
        scrollBar.SmallChange = 1;
        scrollBar.Maximum = Math.Max(0, lines - 1);
        scrollBar.Enabled = lines > VisibleLines;
        ScrollToLine(firstLine);
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        UpdateScrollBar();
    }

    protected override void OnFontChanged(EventArgs e)
    {
        base.OnFontChanged(e);
        UpdateScrollBar();
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);
        if (byteSource == null)
            return;
        int charWidth = CharWidth;
        int lineHeight = LineHeight;
        int perLine = BytesPerLine;
        Color selection = Focused ? SystemColors.Highlight : shadowSelectionColor;
        Color selectionText = Focused ? SystemColors.HighlightText : ForeColor;
        TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;
        long length = byteSource.Length;
        using (Brush selectionBrush = new SolidBrush(selection))
        {
            for (int row = 0; row <= VisibleLines; row++)
            {
                long start = (firstLine + row) * perLine;
                if (start >= length)
                    break;
                int y = row * lineHeight;
                if (lineInfoVisible)
                    TextRenderer.DrawText(e.Graphics, FormatHex(start, 8), Font, new Point(Gap, y), infoForeColor, flags);
                for (int i = 0; i < perLine && start + i < length; i++)
                {
                    long index = start + i;
                    byte value = byteSource.ReadByte(index);
                    bool selected = index >= selectionStart && index < selectionStart + selectionLength;
                    Color color = selected ? selectionText : ForeColor;
                    int hexX = HexLeft + i * charWidth * 3;
                    int charX = StringLeft + i * charWidth;
                    if (selected)
                    {
                        e.Graphics.FillRectangle(selectionBrush, hexX, y, charWidth * 2, lineHeight);
                        if (stringViewVisible)
                            e.Graphics.FillRectangle(selectionBrush, charX, y, charWidth, lineHeight);
                    }
                    TextRenderer.DrawText(e.Graphics, FormatHex(value, 2), Font, new Point(hexX, y), color, flags);
                    if (stringViewVisible)
                        TextRenderer.DrawText(e.Graphics, ToPrintableChar(value).ToString(), Font, new Point(charX, y), color, flags);
                }
            }
        }
    }

    /// <summary>
    /// The byte under a point of the hex or the character columns, or -1.
    /// </summary>
    private long ByteAt(Point point)
    {
        if (byteSource == null)
            return -1;
        int charWidth = CharWidth;
        int column;
        if (stringViewVisible && point.X >= StringLeft)
            column = (point.X - StringLeft) / charWidth;
        else if (point.X >= HexLeft)
            column = (point.X - HexLeft) / (charWidth * 3);
        else
            column = 0;
        column = Math.Min(column, BytesPerLine - 1);
        long index = (firstLine + point.Y / LineHeight) * BytesPerLine + column;
        return Math.Min(index, byteSource.Length - 1);
    }

    protected override void OnMouseDown(MouseEventArgs e)
    {
        base.OnMouseDown(e);
        Focus();
        if (e.Button != MouseButtons.Left)
            return;
        long index = ByteAt(e.Location);
        if (index < 0)
            return;
        if ((ModifierKeys & Keys.Shift) == 0 || anchor < 0)
            anchor = index;
        SelectRange(anchor, index);
    }

    protected override void OnMouseMove(MouseEventArgs e)
    {
        base.OnMouseMove(e);
        if (e.Button != MouseButtons.Left || anchor < 0)
            return;
        long index = ByteAt(e.Location);
        if (index >= 0)
            SelectRange(anchor, index);
    }

    private void SelectRange(long from, long to)
    {
        Select(Math.Min(from, to), Math.Abs(to - from) + 1);
    }

    protected override void OnMouseWheel(MouseEventArgs e)
    {
        base.OnMouseWheel(e);
        ScrollToLine(firstLine - e.Delta / 120 * SystemInformation.MouseWheelScrollLines);
    }

    protected override bool IsInputKey(Keys keyData)
    {
        switch (keyData & Keys.KeyCode)
        {
            case Keys.Up:
            case Keys.Down:
            case Keys.PageUp:
            case Keys.PageDown:
                return true;
        }
        return base.IsInputKey(keyData);
    }

    protected override void OnKeyDown(KeyEventArgs e)
    {
        base.OnKeyDown(e);
        switch (e.KeyCode)
        {
            case Keys.Up: ScrollToLine(firstLine - 1); break;
            case Keys.Down: ScrollToLine(firstLine + 1); break;
            case Keys.PageUp: ScrollToLine(firstLine - VisibleLines); break;
            case Keys.PageDown: ScrollToLine(firstLine + VisibleLines); break;
            case Keys.Home: if (e.Control) ScrollToLine(0); break;
            case Keys.End: if (e.Control) ScrollToLine(LineCount); break;
            case Keys.C: if (e.Control) Copy(); break;
            case Keys.A: if (e.Control) SelectAll(); break;
        }
    }

    protected override void OnGotFocus(EventArgs e)
    {
        base.OnGotFocus(e);
        Invalidate();
    }

    protected override void OnLostFocus(EventArgs e)
    {
        base.OnLostFocus(e);
        Invalidate();
    }
}
