/*
 * Keeps an editor's caret as a row and column, clamps it to the document, turns it into pixel
 * coordinates and drives a caret implementation: Win32 caret calls unless the platform is Unix,
 * where a timer-based one is used. The position setters all follow one order: store, clamp,
 * UpdateCaretPosition, then OnChanged. OnChanged defers notification while the host is updating by
 * listening once for the document's update. s_CaretCreated is static, so all controllers share one
 * created flag, in line with the single caret Win32 gives a thread. Changing the mode destroys the
 * caret and recreates it with a width suited to that mode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

sealed partial class EditorController : IDisposable {

    EditMode m_EditMode;
    EditContext m_Context;
    CaretImplementation m_Caret;
    bool m_DisplayCaret;
    /// <summary>
    /// True while Document_Updated is subscribed, so the handler is added only once per update.
    /// </summary>
    bool m_WaitingForUpdate;
    EventHandler m_Changed;
    EventHandler m_ModeChanged;
    int m_Row = 0;
    int m_Column = 0;
    int m_CaretWidth = 0;
    bool m_Visible = true;
    /// <summary>
    /// (-1,-1) marks the pixel point as not yet computed; ShowCaret computes it when X is negative.
    /// </summary>
    Point m_CaretPoint = new Point(-1, -1);
    ChangeTracker m_Selection = null;
    int m_PreferredColumn = -1;

    /// <summary>
    /// The context is stored before the implementation is chosen because NativeCaretImplementation
    /// reads owner.m_Context in its constructor.
    /// </summary>
    public EditorController(EditContext wc) {
        m_Context = wc;
        wc.GotFocus += new EventHandler(this.Context_GotFocus);
        wc.LostFocus += new EventHandler(Context_LostFocus);

        bool isWindows = !(Environment.OSVersion.Platform == PlatformID.Unix);
        if (!isWindows) {
            m_Caret = new TimerCaretImplementation(this);
        } else {
            m_Caret = new NativeCaretImplementation(this);
        }
    }

    static bool s_CaretCreated = false;

    public int GetCaretWidth() {
        return m_CaretWidth;
    }

    public void SetCaretWidth(int width) {
        m_CaretWidth = width;
    }

    public EditMode GetMode() {
        return m_EditMode;
    }

    public void SetMode(EditMode mode) {
        m_EditMode = mode;
        OnModeChanged(EventArgs.Empty);
    }

    public int GetRow() {
        return m_Row;
    }

    /// <summary>
    /// Each setter clamps at once, so setting the row and then the column checks the column against
    /// the new row's length.
    /// </summary>
    public void SetRow(int row) {
        m_Row = row;
        ClampCaret();
        UpdateCaretPosition();
        OnChanged(EventArgs.Empty);
    }

    public int GetColumn() {
        return m_Column;
    }

    public void SetColumn(int column) {
        m_Column = column;
        ClampCaret();
        UpdateCaretPosition();
        OnChanged(EventArgs.Empty);
    }

    public TextPosition GetPosition() {
        return new TextPosition(m_Column, m_Row);
    }

    /// <summary>
    /// Both parts are set before clamping, so the column is checked against the target row rather
    /// than the old one.
    /// </summary>
    public void SetPosition(TextPosition position) {
        m_Row = position.GetRow();
        m_Column = position.GetColumn();
        ClampCaret();
        UpdateCaretPosition();
        OnChanged(EventArgs.Empty);
    }

    public int Offset() {
        return m_Context.GetDocument().Register(GetPosition());
    }

    public void Dispose() {
        // A new delegate for the same method and instance compares equal to the one added in the
        // constructor, so these removals detach it; afterwards m_Context is null, and any call
        // that uses it throws.
        m_Context.GotFocus -= new EventHandler(this.Context_GotFocus);
        m_Context.LostFocus -= new EventHandler(Context_LostFocus);
        m_Context = null;
        m_Caret.Dispose();
    }

    public TextPosition ClampPosition(TextPosition position) {
        int row = Math.Max(0, Math.Min(checked(m_Context.GetDocument().GetLineCount() - 1), position.GetRow()));
        int column = Math.Max(0, position.GetColumn());
        bool virtualSpace = column != int.MaxValue && m_Context.GetSettings().IsVirtualSpaceEnabled();
        LineInfo line;
        if (!virtualSpace) {
            line = m_Context.GetDocument().GetLine(row);
            column = Math.Min(column, line.GetLength());
        }
        return new TextPosition(column, row);
    }

    /// <summary>
    /// Applies the ClampPosition rules in place to m_Row and m_Column.
    /// </summary>
    public void ClampCaret() {
        m_Row = Math.Max(0, Math.Min(checked(m_Context.GetDocument().GetLineCount() - 1), m_Row));
        m_Column = Math.Max(0, m_Column);
        bool virtualSpace = m_Column != int.MaxValue && m_Context.GetSettings().IsVirtualSpaceEnabled();
        if (!virtualSpace) {
            LineInfo line = m_Context.GetDocument().GetLine(m_Row);
            m_Column = Math.Min(m_Column, line.GetLength());
        }
    }

    private void ShowCaret() {
        // Insert mode creates a caret 2 pixels wide and overwrite mode one character wide, both
        // one line tall; the loop repeats until CreateAt reports success.
        while (!s_CaretCreated) {
            switch (m_EditMode) {
                case EditMode.InsertMode:
                    s_CaretCreated = m_Caret.CreateAt(2, m_Context.GetLayout().GetLineHeight());
                    break;
                case EditMode.OverwriteMode:
                    s_CaretCreated = m_Caret.CreateAt(m_Context.GetLayout().GetCharWidth(), m_Context.GetLayout().GetLineHeight());
                    break;
            }
        }

        if (m_CaretPoint.X < 0) {
            ClampCaret();
            m_CaretPoint = ComputeCaretPoint();
        }
        m_Caret.MoveTo(m_CaretPoint.X, m_CaretPoint.Y);
        m_Caret.Show();
    }

    private void HideCaret() {
        // Acts only when the shared flag says a caret exists, and clears the flag first so that a
        // second call does nothing.
        if (s_CaretCreated) {
            s_CaretCreated = false;
            m_Caret.Hide();
            m_Caret.Destroy();
        }
    }

    public Point ComputeCaretPoint() {
        int width = m_Context.GetLayout().GetTextWidth(m_Row, m_Column);
        Rectangle bounds = m_Context.GetLayout().GetTextBounds();
        int x = checked(bounds.X + width);
        bounds = m_Context.GetLayout().GetTextBounds();
        int y = checked(bounds.Y + m_Context.GetDocument().GetVisibleLine(m_Row) * m_Context.GetLayout().GetLineHeight());
        Point scroll = m_Context.GetLayout().GetScroller().GetScrollPosition();
        return new Point(x, checked(y - scroll.Y));
    }

    internal void Refresh() {
        if (m_DisplayCaret) {
            UpdateCaretPosition();
        }
    }

    private void Document_Updated(object sender, EventArgs e) {
        this.OnChanged(EventArgs.Empty);
    }

    protected void OnChanged(EventArgs e) {
        // While the host is updating, notification waits: Document_Updated is subscribed once and
        // calls back here when the document reports its update. Once the update has ended, the
        // handler is removed, the flags of the grid cells at the caret are cleared, the grid
        // raises its change only if a flag was set, and then listeners are notified and the view
        // redraws.
        if (m_Context.GetHost().IsUpdating()) {
            if (!m_WaitingForUpdate) {
                m_WaitingForUpdate = true;
                m_Context.GetDocument().SubscribeLookup(new EventHandler(Document_Updated));
            }
        } else {
            if (m_WaitingForUpdate) {
                m_Context.GetDocument().UnsubscribeLookup(new EventHandler(Document_Updated));
                m_WaitingForUpdate = false;
            }

            List<GridCell> cells = m_Context.GetDocument().GetGrid().GetSpansInRange(m_Row, m_Column);
            bool flagged = false;
            foreach (GridCell cell in cells) {
                flagged |= cell.IsFlagged();
                cell.SetFlag(false);
            }

            if (flagged) {
                m_Context.GetDocument().GetGrid().RaiseChanged(EventArgs.Empty);
            }

            if (m_Changed != null) {
                m_Changed.Invoke(this, e);
            }
            m_Context.Redraw();
        }
    }

    protected void OnModeChanged(EventArgs e) {
        // Listeners hear of the new mode before the caret is rebuilt; clearing s_CaretCreated
        // makes ShowCaret create a caret with the new mode's width.
        if (m_ModeChanged != null) {
            m_ModeChanged.Invoke(this, e);
        }
        m_Caret.Hide();
        m_Caret.Destroy();
        s_CaretCreated = false;
        ShowCaret();
        m_Caret.Show();
    }

    /// <summary>
    /// Synchronized locks on this instance, so concurrent adds and removes of handlers cannot lose
    /// each other's changes.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddChanged(EventHandler handler) {
        m_Changed += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveChanged(EventHandler handler) {
        m_Changed -= handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddModeChanged(EventHandler handler) {
        m_ModeChanged += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveModeChanged(EventHandler handler) {
        m_ModeChanged -= handler;
    }

    /// <summary>
    /// The common surface for both caret kinds; Dispose destroys the caret, and subclasses that
    /// hold more resources extend it.
    /// </summary>
    private abstract class CaretImplementation : IDisposable {
        public bool isCreated;

        public abstract bool CreateAt(int width, int height);

        public abstract void Show();

        public abstract void Hide();

        public abstract bool MoveTo(int x, int y);

        public abstract void Draw(Graphics g);

        public abstract void Destroy();

        public virtual void Dispose() {
            this.Destroy();
        }
    }

    private sealed partial class TimerCaretImplementation : CaretImplementation {
        private System.Windows.Forms.Timer m_Timer;
        private bool m_Visible;
        private bool m_Enabled;
        private int m_X;
        private int m_Y;
        private int m_Width;
        private int m_Height;
        private EditContext m_Context;
        private EditorController m_Owner;

        public override void Dispose() {
            // Destroys the caret through the base before releasing the timer.
            base.Dispose();
            m_Timer.Dispose();
        }
    }

    private sealed partial class NativeCaretImplementation : CaretImplementation {
        private EditContext m_Context;

        [DllImport("user32.dll")]
        static extern bool CreateCaret(IntPtr hWnd, int hBitmap, int nWidth, int nHeight);

        [DllImport("user32.dll")]
        static extern bool SetCaretPos(int X, int Y);

        [DllImport("user32.dll")]
        static extern bool DestroyCaret();

        [DllImport("user32.dll")]
        static extern bool ShowCaret(IntPtr hWnd);

        [DllImport("user32.dll")]
        static extern bool HideCaret(IntPtr hWnd);

        public NativeCaretImplementation(EditorController owner) {
            m_Context = owner.m_Context;
        }
    }
}
