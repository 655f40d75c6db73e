/*
 * Base for borderless popup windows that sit just under the editor caret and follow it. The
 * constructor records the screen working area and parent form, then places the window through the
 * overridable PositionPopup. ShowPopup displays the window without activating it and hands focus
 * back to the host. It also routes parent moves, scroll bar changes and host resizes back into
 * PositionPopup, and hooks a key filter, caret changes and focus loss. OnClosed removes those
 * hooks and disposes the form, so a popup is shown once and then discarded.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

abstract class PopupFormBase : Form {
    protected EditorHost host;
    protected Size size;
    private Rectangle workingArea;
    private Form parentForm;
    /// <summary>
    /// Cached platform check for EnableDropShadow, shared by all popups: 0 means not yet checked,
    /// -1 unsupported, 1 supported.
    /// </summary>
    private static int dropShadowSupport;
    protected PopupFormBase(Form activeForm, EditorHost host) {
        this.workingArea = Screen.GetWorkingArea(activeForm);
        this.parentForm = activeForm;
        this.host = host;
        // PositionPopup is virtual, so a subclass override runs here before the subclass
        // constructor body has set its fields, and size is still its default.
        PositionPopup();
        StartPosition = FormStartPosition.Manual;
        FormBorderStyle = FormBorderStyle.None;
        ShowInTaskbar = false;
        MinimumSize = new Size(1, 1);
        Size = new Size(1, 1);
    }
    protected virtual void PositionPopup() {
        EditContext context = host.GetEditorPanel().GetView();
        TextPosition caretPosition = context.GetCaret().GetPosition();
        int xPos = context.GetLayout().GetTextX(caretPosition.GetLine(), caretPosition.GetColumn());
        int rulerHeight;
        if (!context.GetOptions().IsRulerVisible()) {
            rulerHeight = 0;
        } else {
            rulerHeight = context.GetLayout().GetLineHeight();
        }
        Rectangle drawingPosition = context.GetLayout().GetTextBounds();
        int x = drawingPosition.X + xPos;
        drawingPosition = context.GetLayout().GetTextBounds();
        int y = drawingPosition.Y + (context.GetDocument().GetVisibleLine(caretPosition.GetLine()) * context.GetLayout().GetLineHeight());
        Point p = context.GetScrollOffset();
        Point loc = new Point(x, y - p.Y + context.GetLayout().GetLineHeight() + rulerHeight);
        Point screenLoc = this.host.GetEditorPanel().PointToScreen(loc);
        Rectangle bounds = new Rectangle(screenLoc, this.size);
        if (!this.workingArea.Contains(bounds)) {
            // A right overflow shifts the window left: X 1800 with width 200 against a right edge
            // of 1920 becomes 1720. The left check runs second, so the left edge wins when the
            // window is wider than the area.
            if (bounds.Right > this.workingArea.Right) {
                bounds.X = this.workingArea.Right - bounds.Width;
            }
            if (bounds.Left < this.workingArea.Left) {
                bounds.X = this.workingArea.Left;
            }
            if (bounds.Top < this.workingArea.Top) {
                bounds.Y = this.workingArea.Top;
            }
            // A bottom overflow flips the popup above the caret line: Y 1000, height 150, line
            // height 16 and bottom 1040 give Y 834. If it still overflows, it is pinned to the
            // bottom edge.
            if (bounds.Bottom > this.workingArea.Bottom) {
                bounds.Y = bounds.Y - bounds.Height - this.host.GetEditorPanel().GetView().GetLayout().GetLineHeight();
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
    /// <summary>
    /// On Win32NT version 5.1 or later, sets bit 0x20000 in the class style; the version is checked
    /// only on the first call.
    /// </summary>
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
    /// <summary>
    /// Showing does not activate the popup, so keyboard focus stays in the editor, which passes
    /// keys in through the filter added in ShowPopup.
    /// </summary>
    protected override bool ShowWithoutActivation {
        get { return true; }
    }
    /// <summary>
    /// Call once after construction; OnClosed removes each subscription made here.
    /// </summary>
    protected void ShowPopup() {
        Owner = this.parentForm;
        Enabled = true;
        Show();
        host.Focus();
        if (this.parentForm != null) {
            this.parentForm.LocationChanged += new EventHandler(this.HandleOwnerMoved);
        }
        host.GetEditorPanel().GetVerticalScrollBar().ValueChanged += new EventHandler(this.HandleOwnerMoved);
        host.GetEditorPanel().GetHorizontalScrollBar().ValueChanged += new EventHandler(this.HandleOwnerMoved);
        host.GetEditorPanel().GetView().AddKeyFilter(new KeyFilter(ProcessKeys));
        host.GetEditorPanel().GetController().AddChanged(new EventHandler(HandleCaretMoved));
        host.GetEditorPanel().GetView().LostFocus += new EventHandler(CloseIfUnfocused);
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
    /// <summary>
    /// A visible popup closes on Escape and reports the key handled; any other key, or any key
    /// while hidden, passes through.
    /// </summary>
    protected virtual bool ProcessKeys(Keys keyData) {
        if (!Visible) return false;
        switch (keyData) {
            case Keys.Escape:
                Close();
                return true;
            default:
                return false;
        }
    }
    protected virtual void HandleCaretMoved(object sender, EventArgs e) {
    }
    /// <summary>
    /// Closes only when focus has left both the editor view and every control inside the popup, so
    /// clicking into the popup keeps it open.
    /// </summary>
    protected void CloseIfUnfocused(object sender, EventArgs e) {
        if (!host.GetEditorPanel().GetView().Focused && !this.ContainsFocus) {
            this.Close();
        }
    }
    /// <summary>
    /// The scroll bars are null-checked before unsubscribing. The closing Dispose means a popup
    /// cannot be reopened.
    /// </summary>
    protected override void OnClosed(EventArgs e) {
        base.OnClosed(e);
        if (this.parentForm != null) this.parentForm.LocationChanged -= new EventHandler(this.HandleOwnerMoved);
        foreach (Control c in this.Controls) {
            c.MouseMove -= new MouseEventHandler(this.HandleMouseLeave);
        }
        if (this.host.GetEditorPanel().GetVerticalScrollBar() != null) {
            this.host.GetEditorPanel().GetVerticalScrollBar().ValueChanged -= new EventHandler(this.HandleOwnerMoved);
        }
        if (this.host.GetEditorPanel().GetHorizontalScrollBar() != null) {
            this.host.GetEditorPanel().GetHorizontalScrollBar().ValueChanged -= new EventHandler(this.HandleOwnerMoved);
        }
        this.host.GetEditorPanel().GetView().LostFocus -= new EventHandler(CloseIfUnfocused);
        this.host.GetEditorPanel().GetController().RemoveChanged(new EventHandler(HandleCaretMoved));
        this.host.GetEditorPanel().GetView().RemoveKeyFilter(new KeyFilter(ProcessKeys));
        this.host.Resize -= new EventHandler(this.HandleOwnerMoved);
        this.Dispose();
    }
    protected override void OnMouseMove(MouseEventArgs e) {
        base.OnMouseMove(e);
        this.HandleMouseLeave(this, e);
    }
    /// <summary>
    /// Any mouse movement over the popup or its child controls sets the view's pointer-outside flag
    /// to false.
    /// </summary>
    protected void HandleMouseLeave(object sender, MouseEventArgs e) {
        this.host.GetEditorPanel().GetView().SetPointerOutside(false);
    }
}
