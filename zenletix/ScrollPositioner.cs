using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ScrollPositioner : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        context.CanModify(false);
        VScrollBar scrollBar = context.GetView().GetVerticalScrollBar();
        int maximum = context.GetView().GetVerticalScrollBar().Maximum;
        Point point = context.GetScrollPosition();
        scrollBar.Value = Math.Min(maximum, checked(point.Y + context.GetLayout().GetLineHeight()));
    }
}
