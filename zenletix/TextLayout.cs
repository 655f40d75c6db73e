using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The geometry of a text area: line height and character width of its font, the text bounds, the
/// x position of a column (tabs expanded to the tab size) and the lines the scroll offset shows.
/// </summary>
internal sealed class TextLayout
{
    private const TextFormatFlags MeasureFlags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix;

    private readonly EditContext context;

    public TextLayout(EditContext context)
    {
        this.context = context;
    }

    public int GetLineHeight()
    {
        return context.Font.Height;
    }

    public int GetCharWidth()
    {
        return Math.Max(1, TextRenderer.MeasureText("x", context.Font, Size.Empty, MeasureFlags).Width);
    }

    public Rectangle GetTextArea()
    {
        return GetTextBounds();
    }

    /// <summary>The client area right of the fold margin.</summary>
    public Rectangle GetTextBounds()
    {
        Rectangle client = context.ClientRectangle;
        int margin = context.GetFoldMargin().GetBounds().Width;
        return new Rectangle(client.X + margin, client.Y, client.Width - margin, client.Height);
    }

    public int GetVisibleWidth()
    {
        return GetTextArea().Width;
    }

    /// <summary>The number of whole rows the text area shows.</summary>
    public int GetVisibleLines()
    {
        return GetTextArea().Height / GetLineHeight();
    }

    /// <summary>The display row at the top of the text area.</summary>
    public int GetTopLine()
    {
        return context.GetScrollOffset().Y / GetLineHeight();
    }

    /// <summary>How many pixels of the top row are scrolled out of view.</summary>
    public int GetTopLineOffset()
    {
        return context.GetScrollOffset().Y % GetLineHeight();
    }

    /// <summary>The document line at the top of the text area.</summary>
    public int GetFirstLine()
    {
        return context.GetDocument().FromVisibleLine(GetTopLine());
    }

    public EditContext GetScroller()
    {
        return context;
    }

    /// <summary>The x of a column from the left of the text as the view shows it, scrolled sideways.</summary>
    public int GetTextWidth(int line, int column)
    {
        return GetTextX(line, column) - context.GetScrollOffset().X;
    }

    /// <summary>The column a caret column shows at, tabs going to the next tab stop.</summary>
    public int GetVisualColumn(int line, int column)
    {
        IDocument document = context.GetDocument();
        LineInfo info = document.GetLine(line);
        int tabSize = document.GetSettings().GetTabSize();
        int visual = 0;
        for (int index = 0; index < column; index++)
        {
            bool tab = index < info.GetLength() && document.GetChar(info.GetOffset() + index) == '\t';
            visual = tab ? (visual / tabSize + 1) * tabSize : visual + 1;
        }
        return visual;
    }

    public int GetTextX(int line, int column)
    {
        return GetTextX(context.GetDocument().GetLine(line), column);
    }

    /// <summary>The x of a column from the left of the text, tabs going to the next tab stop.</summary>
    public int GetTextX(LineInfo line, int column)
    {
        IDocument document = context.GetDocument();
        string text = document.GetText(line.GetOffset(), Math.Min(column, line.GetLength()));
        int tabWidth = document.GetSettings().GetTabSize() * GetCharWidth();
        int x = 0;
        string[] parts = text.Split('\t');
        for (int index = 0; index < parts.Length; index++)
        {
            if (index > 0) x = (x / tabWidth + 1) * tabWidth;
            foreach (char c in parts[index])
                x += TextRenderer.MeasureText(c.ToString(), context.Font, Size.Empty, MeasureFlags).Width;
        }
        return x;
    }
}
