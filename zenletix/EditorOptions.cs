using System.Drawing;

/// <summary>
/// The settings of an editor: the flags and values the IEditorOptions calls read and write, with
/// the editor font (StyleKey) and the tab size.
/// </summary>
internal sealed class EditorOptions : IEditorOptions
{
    private bool flag;
    private bool width;
    private bool height;
    private int widthValue;
    private int heightValue;
    private bool visible = true;
    private bool locked;
    private bool hidden;
    private System.Drawing.Text.TextRenderingHint textRenderingHint;
    private bool wrapped;
    private bool bold;
    private string fontName;
    private EditorStyle editorStyle;
    private bool italic;
    private bool underline;
    private bool strikeout;
    private bool selectable = true;
    private bool editable = true;
    private bool scrollable = true;
    private bool multiline = true;
    private System.Text.Encoding encoding;
    private bool readOnly;
    private bool autosize;
    private AutoIndentMode autoIndentMode;
    private ToolbarStyle toolbarStyle;
    private TextDirection textDirection;
    private bool enabled = true;
    private bool virtualSpace;
    private bool wheelInverted;
    private bool ctrlWheelZoom = true;
    private bool rulerVisible;
    private bool lineNumbers;
    private int tabSize = 4;
    private bool endMarker;
    private bool guides;
    private bool drawCells = true;
    private bool lineEndMarker;
    private bool extendSelection;
    private bool spacesForTabs;
    private bool copyLineWithoutSelection = true;
    private readonly System.Collections.Generic.Dictionary<string, string> settings = new System.Collections.Generic.Dictionary<string, string>();
    private StyleKey styleKey = new StyleKey(new Font(FontFamily.GenericMonospace, 10f));

    public void SetOption(bool value)
    {
        flag = value;
    }

    public void SetWidth(bool value)
    {
        width = value;
    }

    public void SetHeight(bool value)
    {
        height = value;
    }

    public bool GetVisible()
    {
        return visible;
    }

    public void SetVisible(bool value)
    {
        visible = value;
    }

    public bool GetLocked()
    {
        return locked;
    }

    public void SetLocked(bool value)
    {
        locked = value;
    }

    public bool GetHidden()
    {
        return hidden;
    }

    public void SetHidden(bool value)
    {
        hidden = value;
    }

    public void SetOption(System.Drawing.Text.TextRenderingHint value)
    {
        textRenderingHint = value;
    }

    public bool GetWrapped()
    {
        return wrapped;
    }

    public void SetWrapped(bool value)
    {
        wrapped = value;
    }

    public bool GetBold()
    {
        return bold;
    }

    public void SetBold(bool value)
    {
        bold = value;
    }

    public void SetOption(string value)
    {
        fontName = value;
    }

    public void SetOption(EditorStyle value)
    {
        editorStyle = value;
    }

    public bool GetItalic()
    {
        return italic;
    }

    public void SetItalic(bool value)
    {
        italic = value;
    }

    public void SetOption(int value)
    {
        tabSize = value;
    }

    public bool GetUnderline()
    {
        return underline;
    }

    public void SetUnderline(bool value)
    {
        underline = value;
    }

    public bool GetStrikeout()
    {
        return strikeout;
    }

    public void SetStrikeout(bool value)
    {
        strikeout = value;
    }

    public bool GetSelectable()
    {
        return selectable;
    }

    public void SetSelectable(bool value)
    {
        selectable = value;
    }

    public bool GetEditable()
    {
        return editable;
    }

    public void SetEditable(bool value)
    {
        editable = value;
    }

    public bool GetScrollable()
    {
        return scrollable;
    }

    public void SetScrollable(bool value)
    {
        scrollable = value;
    }

    public bool GetMultiline()
    {
        return multiline;
    }

    public void SetMultiline(bool value)
    {
        multiline = value;
    }

    public void SetOption(System.Text.Encoding value)
    {
        encoding = value;
    }

    public bool GetReadonly()
    {
        return readOnly;
    }

    public void SetReadonly(bool value)
    {
        readOnly = value;
    }

    public bool GetAutosize()
    {
        return autosize;
    }

    public void SetAutosize(bool value)
    {
        autosize = value;
    }

    public void SetWidth(int value)
    {
        widthValue = value;
    }

    public void SetHeight(int value)
    {
        heightValue = value;
    }

    public void SetOption(AutoIndentMode value)
    {
        autoIndentMode = value;
    }

    public void SetOption(ToolbarStyle value)
    {
        toolbarStyle = value;
    }

    public void SetOption(System.Drawing.Font value)
    {
        styleKey = new StyleKey(value);
    }

    public TextDirection GetDirection()
    {
        return textDirection;
    }

    /// <summary>True when Tab puts spaces up to the next tab stop instead of a tab character.</summary>
    public bool UseSpacesForTabs()
    {
        return spacesForTabs;
    }

    /// <summary>True when cut and copy without a selection take the caret's whole line.</summary>
    public bool CopyLineWithoutSelection()
    {
        return copyLineWithoutSelection;
    }

    public void SetUseSpacesForTabs(bool value)
    {
        spacesForTabs = value;
    }

    /// <summary>Named settings of the editor (the Tab dispatcher looks its keys up here).</summary>
    public System.Collections.Generic.Dictionary<string, string> GetSettings()
    {
        return settings;
    }

    public void SetOption(TextDirection value)
    {
        textDirection = value;
    }

    public bool GetEnabled()
    {
        return enabled;
    }

    public void SetEnabled(bool value)
    {
        enabled = value;
    }

    public bool IsVirtualSpaceEnabled()
    {
        return virtualSpace;
    }

    public bool IsWheelInverted()
    {
        return wheelInverted;
    }

    public bool IsCtrlWheelZoomEnabled()
    {
        return ctrlWheelZoom;
    }

    public bool IsRulerVisible()
    {
        return rulerVisible;
    }

    /// <summary>True when line numbers stand left of the fold margin (its dotted left edge is drawn).</summary>
    public bool ShowLineNumbers()
    {
        return lineNumbers;
    }

    public void SetShowLineNumbers(bool value)
    {
        lineNumbers = value;
    }

    public int GetTabSize()
    {
        return tabSize;
    }

    public bool ShowEndMarker()
    {
        return endMarker;
    }

    public bool ShowGuides()
    {
        return guides;
    }

    public bool DrawCells()
    {
        return drawCells;
    }

    public bool ShowLineEndMarker()
    {
        return lineEndMarker;
    }

    public bool ExtendSelection()
    {
        return extendSelection;
    }

    public StyleKey GetStyleKey()
    {
        return styleKey;
    }
}
