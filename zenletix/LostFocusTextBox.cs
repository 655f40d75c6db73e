/*
 * A rich text box that, on losing focus, runs the callback given to its constructor and then
 * destroys its window handle.
 */
using System;
using System.Windows.Forms;

sealed class LostFocusTextBox : RichTextBox {
    public delegate void LostFocusCallback();
    readonly LostFocusCallback changed;

    public LostFocusTextBox(LostFocusCallback callback) {
        this.changed = callback;

        LostFocus += new EventHandler(lostFocus);
    }

    void lostFocus(object sender, EventArgs e) {
        changed.Invoke();
        DestroyHandle();
    }

}
