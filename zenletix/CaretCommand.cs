/// <summary>
/// A repaint request of a document view: what to repaint (SelectionScope) and where: a position,
/// one line, or the lines between two.
/// </summary>
internal sealed class CaretCommand
{
    private readonly SelectionScope scope;
    private readonly TextPosition position;

    public CaretCommand(SelectionScope scope)
    {
        this.scope = scope;
        this.position = TextPosition.Empty;
    }

    public CaretCommand(SelectionScope scope, TextPosition position)
    {
        this.scope = scope;
        this.position = position;
    }

    public CaretCommand(SelectionScope scope, int line)
    {
        this.scope = scope;
        this.position = new TextPosition(0, line);
    }

    /// <summary>Lines from startLine to endLine: the position holds them as (column, line).</summary>
    public CaretCommand(SelectionScope scope, int startLine, int endLine)
    {
        this.scope = scope;
        this.position = new TextPosition(startLine, endLine);
    }

    public SelectionScope GetScope()
    {
        return scope;
    }

    public TextPosition GetPosition()
    {
        return position;
    }
}
