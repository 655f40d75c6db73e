/*
 * After CanModify(false), sets the vertical scroll bar to one line height above the scroll
 * position's Y.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

internal sealed class ScrollAdjuster : ShortcutAwareCommand
{
	public override void Execute(EditContext context)
	{
		context.CanModify(false);
		VScrollBar scrollBar = context.GetView().GetVerticalScrollBar();
		int minimum = context.GetView().GetVerticalScrollBar().Minimum;
		Point caret = context.GetScrollPosition();
		// The value is clamped at Minimum: Y 5, line height 16 and Minimum 0 give 0, not -11.
		scrollBar.Value = Math.Max(minimum, checked(caret.Y - context.GetLayout().GetLineHeight()));
	}
}
