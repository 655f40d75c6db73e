/// <summary>
/// Moves the caret one shown line down, keeping its column where the line is long enough; folded
/// lines are skipped.
/// On the last line it stays put.
/// </summary>
internal class SelectionCommandBase : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        IDocument document = context.GetDocument();
        TextPosition position = context.GetCaret().GetPosition();
        int visibleLine = document.GetVisibleLine(position.GetLine());
        int nextLine = document.FromVisibleLine(visibleLine + 1);
        if (nextLine < document.GetLineCount() && nextLine != position.GetLine())
        {
            int column = System.Math.Min(position.GetColumn(), document.GetLine(nextLine).GetLength());
            context.GetCaret().SetPosition(new TextPosition(column, nextLine));
        }
    }
}
