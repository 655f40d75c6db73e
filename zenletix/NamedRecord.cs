/// <summary>
/// Holds a labelled entry with a fixed order number, an editable tooltip and note, and a cell range
/// attached after construction through SetSource. The size getters read that range and return -1
/// while none is attached.
/// </summary>
internal sealed class NamedRecord {
    /// <summary>
    /// Null until SetSource is called; GetWidth and GetHeight check it before use.
    /// </summary>
    private CellReference source;
    private string label;
    /// <summary>
    /// Set only by the constructor; no setter changes it.
    /// </summary>
    private int order;
    private string tooltip;
    private string note;

    public NamedRecord(string label, int order, string tooltip) {
        this.label = label;
        this.order = order;
        this.tooltip = tooltip;
    }

    public CellReference GetSource() {
        return source;
    }

    public void SetSource(CellReference value) {
        source = value;
    }

    public int GetWidth() {
        if (source != null) {
            return source.GetEndColumn() - source.GetStartColumn() + 1;
        }
        return -1;
    }

    public int GetHeight() {
        if (source != null) {
            return source.GetEndRow() - source.GetStartRow() + 1;
        }
        return -1;
    }

    public string GetLabel() {
        return label;
    }

    public int GetOrder() {
        return order;
    }

    public string GetTooltip() {
        return tooltip;
    }

    public void SetTooltip(string value) {
        tooltip = value;
    }

    public string GetNote() {
        return note;
    }

    public void SetNote(string value) {
        note = value;
    }
}
