using System.Windows.Forms;

internal interface IEditorOptions
{
	void SetOption(bool value);
	void SetWidth(bool value);
	void SetHeight(bool value);
	bool GetVisible();
	void SetVisible(bool value);
	bool GetLocked();
	void SetLocked(bool value);
	bool GetHidden();
	void SetHidden(bool value);
	void SetOption(System.Drawing.Text.TextRenderingHint value);
	bool GetWrapped();
	void SetWrapped(bool value);
	bool GetBold();
	void SetBold(bool value);
	void SetOption(string value);
	void SetOption(EditorStyle value);
	bool GetItalic();
	void SetItalic(bool value);
	void SetOption(int value);
	bool GetUnderline();
	void SetUnderline(bool value);
	bool GetStrikeout();
	void SetStrikeout(bool value);
	bool GetSelectable();
	void SetSelectable(bool value);
	bool GetEditable();
	void SetEditable(bool value);
	bool GetScrollable();
	void SetScrollable(bool value);
	bool GetMultiline();
	void SetMultiline(bool value);
	void SetOption(System.Text.Encoding value);
	bool GetReadonly();
	void SetReadonly(bool value);
	bool GetAutosize();
	void SetAutosize(bool value);
	void SetWidth(int value);
	void SetHeight(int value);
	void SetOption(AutoIndentMode value);
	void SetOption(ToolbarStyle value);
	void SetOption(System.Drawing.Font value);
	void SetOption(TextDirection value);
	bool GetEnabled();
	void SetEnabled(bool value);
}
