/// <summary>
/// Moves the caret one shown line up, keeping its column where the line is long enough; folded
/// lines are skipped.
/// On the first line it stays put.
/// </summary>
internal class ActionBase : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        IDocument document = context.GetDocument();
        TextPosition position = context.GetCaret().GetPosition();
        int visibleLine = document.GetVisibleLine(position.GetLine());
        if (visibleLine > 0)
        {
            int previousLine = document.FromVisibleLine(visibleLine - 1);
            int column = System.Math.Min(position.GetColumn(), document.GetLine(previousLine).GetLength());
            context.GetCaret().SetPosition(new TextPosition(column, previousLine));
        }
    }
}
