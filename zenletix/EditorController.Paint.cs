/*
 * Adds a Log hook that is compiled out of non-DEBUG builds and forwards painting to the caret
 * implementation.
 */
using System.Diagnostics;
using System.Drawing;

sealed partial class EditorController {

    [Conditional("DEBUG")]
    static void Log(string v) {
    }

    internal void Paint(Graphics g) {
        this.m_Caret.Draw(g);
    }
}
