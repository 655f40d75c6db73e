/*
 * Runs the editor form with visual styles and GDI text rendering; a NullReferenceException leaving
 * the message loop shows AboutForm with that exception.
 * An argument that is an existing file with an extension a viewer shows opens in the document window.
 */
using System;
using System.IO;
using System.Windows.Forms;

internal static class Launcher {
    [STAThread]
    private static void Main() {
        try {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            string[] args = Environment.GetCommandLineArgs();
            Type viewerType = args.Length > 1 && File.Exists(args[1]) ? BaseDocumentForm.FindViewerType(args[1]) : null;
            if (viewerType != null) {
                Application.Run(new BaseDocumentForm(args[1], viewerType));
                return;
            }
            Application.Run(new ImageEditorForm());
        } catch (NullReferenceException ex) {
            new AboutForm(ex).ShowDialog();
        }
    }
}
