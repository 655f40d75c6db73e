/*
 * Provides a viewer for EXE, DLL, BPL, SCR, CPL and OCX files on the binary viewer base. It passes
 * opening and closing straight to the base, advertises resource editing and disposes its component
 * container.
 */
using ObmeNex.Views.Core;
using System.ComponentModel;

[ExtensionsGroupName("Windows PE modules"), SupportedExtensions(new string[] { "EXE", "DLL", "BPL", "SCR", "CPL", "OCX" })]
internal sealed class PeModuleViewer : BinaryFileViewer
{
    private IContainer components;

    public override void Open(string fileName)
    {
        base.Open(fileName);
    }

    public override void Close()
    {
        base.Close();
    }

    public override bool SupportsResourceEdit
    {
        get
        {
            return true;
        }
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.components = new Container();
    }
}
