/// <summary>
/// Select all: selects the whole document and puts the caret at its end (the clipboard
/// controller's ShowSecondDialog runs it).
/// </summary>
internal sealed class SecondDialog : ShortcutAwareCommand
{
    public override void Execute(EditContext context)
    {
        IDocument document = context.GetDocument();
        TextPosition end = document.GetPosition(document.GetLength());
        context.GetSelection().SetRange(new TextPosition(0, 0), end);
        context.GetCaret().SetPosition(end);
        context.Redraw();
    }
}
