/*
 * Shows source files in an EditorHost that fills the viewer, and passes the host's open, save,
 * print, clipboard and zoom requests on to it. Each override calls the base member first, then
 * works on CodeEditor, whose FilePath is the file that Save writes to. InitializeComponent must
 * run first in the constructor, because CodeEditor, the dialogs and the starting font size all
 * come from it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using ObmeNex.Views.Core;
using DevExpress.XtraEditors.Repository;
using System.Drawing.Printing;
using System.Drawing;
using System.IO;

/// <summary>
/// This is the plugin public interface with main program
/// </summary>
[SupportedExtensions("VB", "C", "CS", "JAVA", "JS", "PHP", "SQL", "CSS", "ASP", "ASPX")]
[ExtensionsGroupName("Code Files")]
internal class CodeFileViewer : Viewer
{
    System.ComponentModel.Container components = null;
    internal PrintPreviewDialog PreviewDialog;
    internal PrintDialog PrinterDialog;
    public EditorHost CodeEditor;
    private SaveFileDialog SaveFile;
    /// <summary>
    /// Font size taken at construction; ZoomReset goes back to it.
    /// </summary>
    private float fontSide;

    public CodeFileViewer()
	{
        InitializeComponent();
        // Read only after InitializeComponent, because CodeEditor does not exist before that call.
        fontSide = CodeEditor.Font.Size;
        // Each time a viewer is built, a new EmbeddedDefinitionLoader is passed to
        // AddDefinitionProvider on the shared ConfigRegistry instance.
        ConfigRegistry.GetInstance().AddDefinitionProvider(new EmbeddedDefinitionLoader());
	}
    protected override void Dispose(bool disposing)
    {
        if (disposing) { if (components != null) { components.Dispose(); } }
        base.Dispose(disposing);
    }



    #region Windows Forms Designer generated code
	private void InitializeComponent()
	{
	    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CodeFileViewer));
        this.PreviewDialog = new System.Windows.Forms.PrintPreviewDialog();
        this.PrinterDialog = new System.Windows.Forms.PrintDialog();
        this.CodeEditor = new EditorHost();
        this.SaveFile = new System.Windows.Forms.SaveFileDialog();
        this.SuspendLayout();

        //
        // PreviewDialog
        //
        this.PreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
        this.PreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
        this.PreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
        this.PreviewDialog.Enabled = true;
        this.PreviewDialog.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
        this.PreviewDialog.Name = "printPreviewDialog";
        this.PreviewDialog.Visible = false;
        // 
        // PrinterDialog
        // 
        this.PrinterDialog.UseEXDialog = true;
        // 
        // CodeEditor
        // 
        this.CodeEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        this.CodeEditor.IsReplaceMode = false;
        this.CodeEditor.Location = new System.Drawing.Point(0, 0);
        this.CodeEditor.Name = "txt";
        this.CodeEditor.ShowLineNumbers = false;
        this.CodeEditor.Size = new System.Drawing.Size(958, 627);
        this.CodeEditor.TabIndex = 0;

        // 
        // CodeFileViewer
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Controls.Add(this.CodeEditor);
        this.Name = "BetterTextViewer";
        this.ResumeLayout(false);

	}
	#endregion
    #region Viewer members

    public override bool SupportsSave
    {
        get
        {
            return true;
        }
    }

    public override bool SupportsSaveAs
    {
        get
        {
            return true;
        }
    }

    public override void Save()
    {
        CodeEditor.SaveToFile(CodeEditor.FilePath);
        
    }
    public override void SaveAs()
    {
        // The opened path is kept and put back after SaveToFile, so a later Save still writes to
        // the opened file. For app.js the dialog suggests "app" with the filter "JS Files|*.js".
        string _filepath = CodeEditor.FilePath;
        string _ext = System.IO.Path.GetExtension(CodeEditor.FilePath);
        SaveFile.FileName=System.IO.Path.GetFileNameWithoutExtension(CodeEditor.FilePath);
        SaveFile.Filter = string.Format("{0} Files|*{1}", _ext.Substring(1).ToUpper(), _ext);
        if (SaveFile.ShowDialog() == DialogResult.OK)
        {
            CodeEditor.SaveToFile(SaveFile.FileName);
            CodeEditor.FilePath = _filepath;
        }
    }
    public override void Open(string Path)
    {
        base.Open(Path);
        string _syntaxName = string.Empty;
        // Only .cs, in any letter case, gets a named highlighting set before loading. Every other
        // extension is loaded with the second LoadFile argument set to true.
        if (System.IO.Path.GetExtension(Path).ToLower() == ".cs")
        {
            _syntaxName = "SYNTAX_NAME_CS";
        }
        // BeginUpdate and EndUpdate wrap the highlighting and the load as one update.
        CodeEditor.BeginUpdate();
        if (!string.IsNullOrEmpty(_syntaxName))
        {
            CodeEditor.SetHighlighting(_syntaxName);
            CodeEditor.LoadFile(Path, false, true);
        }
        else
        {
            CodeEditor.LoadFile(Path, true, true);
        }
        CodeEditor.EndUpdate();
    }

    public override void Print()
    {
        base.Print();
        // The document is attached before the dialog opens, so the printer settings chosen in the
        // dialog apply to the editor's PrintDocument.
        PrinterDialog.Document = CodeEditor.PrintDocument;
        if (PrinterDialog.ShowDialog() == DialogResult.OK) { CodeEditor.PrintDocument.Print(); }
    }
    public override void PrintNow()
    {
        base.PrintNow();
        // Prints at once with the document's current settings and shows no dialog.
        CodeEditor.PrintDocument.Print();
    }

    public override void Find()
    {
        base.Find();
    }

    public override void Copy()
    {
        base.Copy();
        // A null or empty selection is skipped, because Clipboard.SetText rejects an empty string.
        if (!string.IsNullOrEmpty(CodeEditor.GetSelectedText())) { Clipboard.SetText(CodeEditor.GetSelectedText()); }
    }
    public override void Paste()
    {
        base.Paste();
        if (Clipboard.ContainsText()) { CodeEditor.InsertText(Clipboard.GetText()); }
    }
    #endregion
    #region Zoom
    public override void ZoomIn()
    {
        base.ZoomIn();
        CodeEditor.Font = new Font(CodeEditor.Font.Name, CodeEditor.Font.Size + 1F);
    }

    public override void ZoomOut()
    {
        base.ZoomOut();
        // Shrinks by one point but never below 6: size 7 becomes 6, and 6 stays 6. ZoomIn has no
        // upper limit.
        CodeEditor.Font = new Font(CodeEditor.Font.Name, Math.Max(6F, CodeEditor.Font.Size - 1F));
    }

    public override void ZoomReset()
    {
        base.ZoomReset();
        CodeEditor.Font = new Font(CodeEditor.Font.Name, fontSide);
    }
    #endregion

    #region Viewer members

    public override bool SupportsCopy
    {
        get { return true; }
    }

    public override bool SupportsPaste
    {
        get { return true; }
    }

    public override bool SupportsQuickPrint
    {
        get { return true; }
    }

    public override bool SupportsPrint
    {
        get { return true; }
    }

    public override bool SupportsPrintPreview
    {
        get { return true; }
    }
    #endregion
    #region Zoom Members
    public override bool SupportsZoom
    {
        get { return true; }
    }
    #endregion
    #region Viewer members


    public override void PrintPreview()
    {
        base.PrintPreview();
        PreviewDialog.Document = CodeEditor.PrintDocument;
        PreviewDialog.ShowDialog();
    }
    #endregion
}
