/*
 * The two caret implementations and the focus handling that shows and hides the caret.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

sealed partial class EditorController {

    private void Context_GotFocus(object sender, EventArgs e) {
        m_DisplayCaret = true;
        ShowCaret();
        UpdateCaretPosition();
    }

    private void Context_LostFocus(object sender, EventArgs e) {
        m_DisplayCaret = false;
        HideCaret();
    }

    /// <summary>
    /// Keeps the caret inside the text, recomputes its pixel point and moves the shown caret there.
    /// </summary>
    public void UpdateCaretPosition() {
        ClampCaret();
        m_CaretPoint = ComputeCaretPoint();
        if (m_DisplayCaret) {
            m_Caret.MoveTo(m_CaretPoint.X, m_CaretPoint.Y);
        }
    }

    /// <summary>
    /// A caret painted by the control itself, blinking on a timer (used where there is no Win32 caret).
    /// </summary>
    private sealed partial class TimerCaretImplementation {
        public TimerCaretImplementation(EditorController owner) {
            m_Owner = owner;
            m_Context = owner.m_Context;
            m_Timer = new System.Windows.Forms.Timer();
            m_Timer.Interval = SystemInformation.CaretBlinkTime > 0 ? SystemInformation.CaretBlinkTime : 500;
            m_Timer.Tick += new EventHandler(Timer_Tick);
        }

        private void Timer_Tick(object sender, EventArgs e) {
            m_Visible = !m_Visible;
            InvalidateCaret();
        }

        private void InvalidateCaret() {
            m_Context.Invalidate(new Rectangle(m_X, m_Y, m_Width, m_Height));
        }

        public override bool CreateAt(int width, int height) {
            m_Width = width;
            m_Height = height;
            isCreated = true;
            return true;
        }

        public override void Show() {
            m_Enabled = true;
            m_Visible = true;
            m_Timer.Start();
            InvalidateCaret();
        }

        public override void Hide() {
            m_Enabled = false;
            m_Timer.Stop();
            InvalidateCaret();
        }

        public override bool MoveTo(int x, int y) {
            InvalidateCaret();
            m_X = x;
            m_Y = y;
            m_Visible = true;
            InvalidateCaret();
            return true;
        }

        public override void Draw(Graphics g) {
            if (isCreated && m_Enabled && m_Visible && m_Owner.m_DisplayCaret) {
                g.FillRectangle(SystemBrushes.WindowText, m_X, m_Y, m_Width, m_Height);
            }
        }

        public override void Destroy() {
            Hide();
            isCreated = false;
        }
    }

    /// <summary>
    /// The Win32 caret of the text area's window; Windows draws it, so Draw has nothing to paint.
    /// </summary>
    private sealed partial class NativeCaretImplementation {
        public override bool CreateAt(int width, int height) {
            isCreated = CreateCaret(m_Context.Handle, 0, width, height);
            return isCreated;
        }

        public override void Show() {
            ShowCaret(m_Context.Handle);
        }

        public override void Hide() {
            HideCaret(m_Context.Handle);
        }

        public override bool MoveTo(int x, int y) {
            return SetCaretPos(x, y);
        }

        public override void Draw(Graphics g) {
        }

        public override void Destroy() {
            if (isCreated) {
                isCreated = false;
                DestroyCaret();
            }
        }
    }
}
