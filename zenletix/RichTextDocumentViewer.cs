/*
 * Provides a viewer for DOC and DOCX files on the rich-text viewer base. It forwards copy, paste
 * and page moves to the rich edit control reached through View.Editor. Its flags advertise find,
 * find-next, copy and paste, but report paging as unsupported. Page moves run editor commands, and
 * any exception they raise is discarded.
 */
using DevExpress.Utils.Commands;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;
using ObmeNex.Views.Core;
using System;
using System.ComponentModel;
using System.Windows.Forms;

/// <summary>
/// Declares the DOC and DOCX extensions and the group name this viewer is listed under.
/// </summary>
[SupportedExtensions(new string[] { "DOC", "DOCX" }), ExtensionsGroupName("Documents")]
internal sealed class RichTextDocumentViewer : RtfViewer
{
    private IContainer components = null;

    public RichTextDocumentViewer()
    {
        InitializeComponent();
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
        base.SuspendLayout();
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.Name = "RichEditControlViewer";
        base.ResumeLayout(false);
    }

    private void RichEditControlViewer_Load(object sender, EventArgs e)
    {
    }

    #region [ Properties ]

    public override bool SupportsPaging
    {
        get
        {
            return false;
        }
    }

    public override bool SupportsFind
    {
        get
        {
            return true;
        }
    }

    public override bool SupportsFindNext
    {
        get
        {
            return true;
        }
    }

    public override bool SupportsCopy
    {
        get
        {
            return true;
        }
    }

    public override bool SupportsPaste
    {
        get
        {
            return true;
        }
    }
    #endregion

    #region [ Methods ]

    // Copy and Paste work on the editor's own selection through the system clipboard.
    public override void Copy()
    {
        this.View.Editor.Copy();
    }

    public override void Paste()
    {
        this.View.Editor.Paste();
    }

    // Any exception from the command is swallowed, so a page move that cannot run has no visible
    // effect.
    public override void NextPage()
    {
        try
        {
            this.ExecuteCommand(typeof(NextPageCommand));
        }
        catch
        {
        }
    }

    public override void PreviousPage()
    {
        try
        {
            this.ExecuteCommand(typeof(PreviousPageCommand));
        }
        catch
        {
        }
    }

    public override void FirstPage()
    {
        try
        {
            // GoToPageCommand reads its target page from EditValue on a fresh UI state, and
            // ForceExecute then runs it with that state.
            GoToPageCommand command = new GoToPageCommand(this.View.Editor);
            ICommandUIState state = command.CreateDefaultCommandUIState();
            state.EditValue = 1;
            command.ForceExecute(state);
        }
        catch
        {
        }
    }

    public override void LastPage()
    {
        try
        {
            int pageCount = this.View.Editor.Views.PrintLayoutView.PageCount;
            GoToPageCommand command = new GoToPageCommand(this.View.Editor);
            ICommandUIState state = command.CreateDefaultCommandUIState();
            // The target page is the print-layout page count, read again from the view just before
            // the command runs.
            state.EditValue = this.View.Editor.Views.PrintLayoutView.PageCount;
            command.ForceExecute(state);
        }
        catch
        {
        }
    }

    public override void Open(string fileName)
    {
        base.Open(fileName);
    }
    #endregion
}
