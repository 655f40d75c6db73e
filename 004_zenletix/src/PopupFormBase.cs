using System;
using System.Drawing;
using System.Windows.Forms;

abstract class PopupFormBase : Form {
    protected EditorHost host;
    protected Size size;
    private Rectangle workingArea;
    private Form parentForm;
    private static int dropShadowSupport;
    protected PopupFormBase(Form activeForm, EditorHost AvBaseForm) {
        this.workingArea = Screen.GetWorkingArea(activeForm);
        this.parentForm = activeForm;
        this.host = AvBaseForm;
        PositionPopup();
        StartPosition = FormStartPosition.Manual;
        FormBorderStyle = FormBorderStyle.None;
        ShowInTaskbar = false;
        MinimumSize = new Size(1, 1);
        Size = new Size(1, 1);
    }
    protected virtual void PositionPopup() {
        EditContext context = host.GetEditorPanel().GetEditContext();
        TextPosition caretPosition = context.GetCaret().GetPosition();
        int xPos = context.GetTextView().GetDrawingXPos(caretPosition.GetLine(), caretPosition.GetColumn());
        int rulerHeight;
        if (!context.GetTextEditorProperties().IsHorizontalRulerShown()) {
            rulerHeight = 0;
        } else {
            rulerHeight = context.GetTextView().GetFontHeight();
        }
        Rectangle drawingPosition = context.GetTextView().GetDrawingPosition();
        int x = drawingPosition.X + xPos;
        drawingPosition = context.GetTextView().GetDrawingPosition();
        int y = drawingPosition.Y + (context.GetDocument().GetVisibleLine(caretPosition.GetLine()) * context.GetTextView().GetFontHeight());
        Point p = context.GetTextView().GetTextArea().GetVirtualTop();
        Point loc = new Point(x, y - p.Y + context.GetTextView().GetFontHeight() + rulerHeight);
        Point screenLoc = this.host.GetEditorPanel().PointToScreen(loc);
        Rectangle bounds = new Rectangle(screenLoc, this.size);
        if (!this.workingArea.Contains(bounds)) {
            if (bounds.Right > this.workingArea.Right) {
                bounds.X = this.workingArea.Right - bounds.Width;
            }
            if (bounds.Left < this.workingArea.Left) {
                bounds.X = this.workingArea.Left;
            }
            if (bounds.Top < this.workingArea.Top) {
                bounds.Y = this.workingArea.Top;
            }
            if (bounds.Bottom > this.workingArea.Bottom) {
                bounds.Y = bounds.Y - bounds.Height - this.host.GetEditorPanel().GetEditContext().GetTextView().GetFontHeight();
                if (bounds.Bottom > this.workingArea.Bottom) {
                    bounds.Y = this.workingArea.Bottom - bounds.Height;
                }
            }
        }
        this.Bounds = bounds;
    }
    protected override CreateParams CreateParams {
        get {
            CreateParams cp = base.CreateParams;
            EnableDropShadow(cp);
            return cp;
        }
    }
    public static void EnableDropShadow(CreateParams cp) {
        if (dropShadowSupport == 0) {
            dropShadowSupport = -1;
            if (Environment.OSVersion.Platform == PlatformID.Win32NT) {
                Version v = Environment.OSVersion.Version;
                if (v.Major > 5 || (v.Major == 5 && v.Minor >= 1)) {
                    dropShadowSupport = 1;
                }
            }
        }
        if (dropShadowSupport == 1) {
            cp.ClassStyle |= 0x20000;
        }
    }
    protected override bool ShowWithoutActivation {
        get { return true; }
    }
    protected void ShowPopup() {
        Owner = this.parentForm;
        Enabled = true;
        Show();
        host.Focus();
        if (this.parentForm != null) {
            this.parentForm.LocationChanged += new EventHandler(this.HandleOwnerMoved);
        }
        host.GetEditorPanel().GetVScrollBar().ValueChanged += new EventHandler(this.HandleOwnerMoved);
        host.GetEditorPanel().GetHScrollBar().ValueChanged += new EventHandler(this.HandleOwnerMoved);
        host.GetEditorPanel().GetEditContext().AddKeyFilter(new KeyFilter(ProcessKeys));
        host.GetEditorPanel().GetCaret().AddPositionChangedHandler(new EventHandler(HandleCaretMoved));
        host.GetEditorPanel().GetEditContext().LostFocus += new EventHandler(CloseIfUnfocused);
        host.Resize += new EventHandler(this.HandleOwnerMoved);
        foreach (Control c in Controls) {
            c.MouseMove += new MouseEventHandler(this.HandleMouseLeave);
        }
    }
    private void HandleOwnerMoved(object sender, EventArgs e) {
        PositionPopup();
    }
    public virtual bool ProcessCharKey(char chr) {
        return false;
    }
    protected virtual bool ProcessKeys(Keys chr) {
        if (!Visible) return false;
        switch (chr) {
            case Keys.Escape:
                Close();
                return true;
            default:
                return false;
        }
    }
    protected virtual void HandleCaretMoved(object sender, EventArgs e) {
    }
    protected void CloseIfUnfocused(object sender, EventArgs e) {
        if (!host.GetEditorPanel().GetEditContext().Focused && !this.ContainsFocus) {
            this.Close();
        }
    }
    protected override void OnClosed(EventArgs e) {
        base.OnClosed(e);
        if (this.parentForm != null) this.parentForm.LocationChanged -= new EventHandler(this.HandleOwnerMoved);
        foreach (Control c in this.Controls) {
            c.MouseMove -= new MouseEventHandler(this.HandleMouseLeave);
        }
        if (this.host.GetEditorPanel().GetVScrollBar() != null) {
            this.host.GetEditorPanel().GetVScrollBar().ValueChanged -= new EventHandler(this.HandleOwnerMoved);
        }
        if (this.host.GetEditorPanel().GetHScrollBar() != null) {
            this.host.GetEditorPanel().GetHScrollBar().ValueChanged -= new EventHandler(this.HandleOwnerMoved);
        }
        this.host.GetEditorPanel().GetEditContext().LostFocus -= new EventHandler(CloseIfUnfocused);
        this.host.GetEditorPanel().GetCaret().RemovePositionChangedHandler(new EventHandler(HandleCaretMoved));
        this.host.GetEditorPanel().GetEditContext().RemoveKeyFilter(new KeyFilter(ProcessKeys));
        this.host.Resize -= new EventHandler(this.HandleOwnerMoved);
        this.Dispose();
    }
    protected override void OnMouseMove(MouseEventArgs e) {
        base.OnMouseMove(e);
        this.HandleMouseLeave(this, e);
    }
    protected void HandleMouseLeave(object sender, MouseEventArgs e) {
        this.host.GetEditorPanel().GetEditContext().ShowHiddenCursor(false);
    }
}
