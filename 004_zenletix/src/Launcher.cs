/*
 * Runs the editor form with visual styles and GDI text rendering; a NullReferenceException leaving
 * the message loop shows AboutForm with that exception.
 */
using System;
using System.Windows.Forms;

internal static class Launcher {
    [STAThread]
    private static void Main() {
        try {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new ImageEditorForm());
        } catch (NullReferenceException ex) {
            new AboutForm(ex).ShowDialog();
        }
    }
}
