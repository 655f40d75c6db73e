using System;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// The column ruler above the text area: a tick at every column, a longer one every fifth and a
/// number every tenth, following the horizontal scroll of the text.
/// </summary>
internal sealed class RulerControl : Control
{
    private readonly EditContext context;

    public RulerControl(EditContext context)
    {
        this.context = context;
        SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint, true);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        g.FillRectangle(SystemBrushes.Control, ClientRectangle);
        int charWidth = context.GetLayout().GetCharWidth();
        if (charWidth <= 0)
            return;
        int left = context.GetLayout().GetTextBounds().X - context.GetScrollPosition().X;
        int column = 0;
        for (int x = left; x < Width; x += charWidth, column++)
        {
            if (x < context.GetLayout().GetTextBounds().X)
                continue;
            int tick = column % 10 == 0 ? Height / 2 : column % 5 == 0 ? Height / 3 : Height / 6;
            g.DrawLine(SystemPens.ControlDark, x, Height - tick, x, Height);
            if (column % 10 == 0)
                g.DrawString(column.ToString(), Font, SystemBrushes.ControlText, x + 1, 0);
        }
        g.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
    }
}
