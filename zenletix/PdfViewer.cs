/*
 * Shows a PDF in an on-screen page view with a bookmarks pane, and prints it from a second render
 * copy of the same file opened at print time. Open loads the path into the view document and
 * resets search state. Print, PrintPreview and PrintNow each reopen the render copy first and then
 * drive the shared PrintDocument, whose BeginPrint, QueryPageSettings and PrintPage handlers walk
 * the pages through currentPageIndex. Search state survives between FindNext calls and is cleared
 * by Open and Find.
 */
#pragma warning disable 1591
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using DevExpress.XtraTab;
using DevExpress.XtraEditors;
using O2S.Components.PDFView4NET.Text;
using O2S.Components.PDFRender4NET;

[global::ObmeNex.Views.Core.ExtensionsGroupNameAttribute("PDF Documents")]
[global::ObmeNex.Views.Core.SupportedExtensionsAttribute(new string[] {
		"PDF"})]
internal sealed class PdfViewer : global::ObmeNex.Views.Core.Viewer {
    // Hits for the page lastPage; lastPage -1 means no page searched yet, so the next FindNext
    // moves to page 0, and lastIndex is the hit last shown.
    private PDFSearchTextResultCollection textResults;
    private int lastPage = -1;
    private int lastIndex = -1;
    private PDFFile pdfFile;
    // Next page to print, reset by BeginPrint and advanced by PrintPage.
    private int currentPageIndex;
    // When true, QueryPageSettings sizes the paper to each PDF page instead of using the dialog's
    // paper.
    private bool isPrintPreview;

	private global::System.ComponentModel.IContainer components;
    private O2S.Components.PDFView4NET.PDFDocument pdfDocument1;
    private global::System.Windows.Forms.PrintPreviewDialog printPreviewDialog;
    private global::System.Drawing.Printing.PrintDocument printDocument;
    private global::ObmeNex.Views.Core.DocumentSearchbar documentSearchbar;
    private global::System.Windows.Forms.PrintDialog printDialog;
    private global::DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
    private global::DevExpress.XtraTab.XtraTabControl xtraTabControl1;
    private global::DevExpress.XtraTab.XtraTabPage xtraTabPage1;
    private O2S.Components.PDFView4NET.PDFBookmarksView pdfBookmarksView1;
    private O2S.Components.PDFView4NET.PDFPageView pdfPageView1;

    public PdfViewer() {
        this.InitializeComponent();
    }

    public override void Open(string filePath) {
        base.Open(filePath);
        new ObjectManager.Main(this.pdfDocument1);
        this.pdfDocument1.FilePath = filePath;
        this.ResetSearch();
        // With no bookmarks only Panel2, the page view, stays visible.
        if (this.pdfDocument1.Bookmarks.Count == 0) {
            this.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Panel2;
            return;
        }
        this.splitContainerControl1.PanelVisibility = SplitPanelVisibility.Both;
    }

    public override void Print() {
        base.Print();
        this.OpenRenderFile();
        // Cleared so a real print keeps the paper chosen in the print dialog.
        this.isPrintPreview = false;
        if (this.printDialog.ShowDialog() == DialogResult.OK) {
            this.printDocument.Print();
        }
    }

    public override void PrintPreview() {
        base.PrintPreview();
        this.OpenRenderFile();
        this.isPrintPreview = true;
        this.printPreviewDialog.ShowDialog();
    }

    // Prints without a dialog and leaves isPrintPreview as it is; PrintPage clears it after the
    // last page of a preview.
    public override void PrintNow() {
        base.PrintNow();
        this.OpenRenderFile();
        this.printDocument.Print();
    }

    // The previous render copy is disposed before another is opened, so one PDFFile is held at a
    // time.
    private void OpenRenderFile() {
        if (this.pdfFile != null) {
            this.pdfFile.Dispose();
        }
        this.pdfFile = PDFFile.Open(this.OpenFilePath);
    }

    public override bool SupportsPrint {
        get { return true; }
    }

    public override bool SupportsQuickPrint {
        get { return true; }
    }

    public override bool SupportsPrintPreview {
        get { return true; }
    }

    public override bool SupportsPaging {
        get { return true; }
    }

    public override bool SupportsZoom {
        get { return true; }
    }

    public override bool SupportsFind {
        get { return true; }
    }

    public override bool SupportsFindNext {
        get { return true; }
    }

    public override bool NextEnabled {
        // Page numbers count from 0: with 3 pages, PageNumber 1 gives 2 < 3 (enabled) and
        // PageNumber 2 gives 3 < 3 (disabled).
        get { return this.pdfPageView1.PageNumber + 1 < this.pdfDocument1.PageCount; }
    }

    public override bool PreviousEnabled {
        get { return this.pdfPageView1.PageNumber > 0; }
    }

    private void ResetSearch() {
        this.lastPage = -1;
        this.lastIndex = -1;
        this.textResults = null;
    }

    public override void Find() {
        base.Find();
        this.ResetSearch();
        this.documentSearchbar.Collapsed = false;
    }

    // Steps to the next hit on the current page, or searches following pages until one has hits.
    // With 2 hits on page 0, the first call moves lastPage from -1 to 0 at hit 0, the second shows
    // hit 1, the third searches page 1.
    public override void FindNext() {
        base.FindNext();
        int lastPageIndex = this.pdfDocument1.Pages.Count - 1;
        bool searchNextPage = true;
        while (searchNextPage) {
            searchNextPage = false;
            // Past the last hit of the last page the search resets, so the call after the message
            // starts again at page 0.
            if (this.lastPage == lastPageIndex && (this.textResults == null || this.lastIndex >= this.textResults.Count - 1)) {
                this.ResetSearch();
                XtraMessageBox.Show(StringDecoder.Lookup(1450663562), Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return;
            }
            if (this.textResults != null && this.lastIndex < this.textResults.Count - 1) {
                this.lastIndex++;
            }
            else {
                this.lastPage++;
                this.textResults = this.pdfDocument1.Pages[this.lastPage].SearchText(this.documentSearchbar.SearchText);
                this.lastIndex = 0;
                // A page with no hits loops again to search the next page.
                if (this.textResults == null || this.textResults.Count == 0) {
                    this.textResults = null;
                    searchNextPage = true;
                }
            }
        }
        // Reached only with textResults non-empty and lastIndex inside it.
        this.pdfPageView1.ClearSearch();
        this.pdfPageView1.EnsureSearchResultVisible(this.textResults[this.lastIndex]);
        this.pdfPageView1.HighlightSearchResult(this.textResults[this.lastIndex]);
    }

    private void documentSearchBar1_SearchRequested(object sender, EventArgs e) {
        this.FindNext();
    }

    private void PdfViewer_Load(object sender, EventArgs e) {
    }

    private void DocumentSearchbar_Load(object sender, EventArgs e) {
    }

    public override void ZoomIn() {
        // Zoom moves in steps of 25, e.g. 100 to 125.
        this.pdfPageView1.Zoom += 25d;
    }

    public override void ZoomOut() {
        this.pdfPageView1.Zoom -= 25d;
    }

    public override void PreviousPage() {
        this.pdfPageView1.GoToPrevPage();
    }

    public override void NextPage() {
        this.pdfPageView1.GoToNextPage();
    }

    public override void FirstPage() {
        this.pdfPageView1.GoToFirstPage();
    }

    public override void LastPage() {
        this.pdfPageView1.GoToLastPage();
    }

    private void printDocument_BeginPrint(object sender, PrintEventArgs e) {
        this.currentPageIndex = 0;
    }

    private void printDocument_PrintPage(object sender, PrintPageEventArgs e) {
        SizeF pageSize = this.pdfFile.GetPageSize(this.currentPageIndex);
        float pageRatio = pageSize.Width / pageSize.Height;
        float paperRatio = (float)e.PageBounds.Width / e.PageBounds.Height;
        // PageBounds is in hundredths of an inch and the offset in points, with integer math
        // first: a width of 850 gives 61200 / 100 = 612.
        float offsetX = 72 * e.PageBounds.Width / 100;
        float offsetY = 72 * e.PageBounds.Height / 100;
        // A landscape PDF page on portrait paper is shifted right by offsetX and turned 90
        // degrees; the opposite case is shifted down by offsetY and turned -90 degrees.
        if (pageRatio > 1f && paperRatio < 1f) {
            e.Graphics.TranslateTransform(offsetX, 0f, MatrixOrder.Prepend);
            e.Graphics.RotateTransform(90f);
        }
        if (pageRatio < 1f && paperRatio > 1f) {
            e.Graphics.TranslateTransform(0f, offsetY, MatrixOrder.Prepend);
            e.Graphics.RotateTransform(-90f);
        }
        e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
        this.pdfFile.RenderPage(this.currentPageIndex, e.Graphics, 0d, 0d);
        this.currentPageIndex++;
        // Pages print until currentPageIndex reaches PageCount, and the end of a preview run
        // clears isPrintPreview.
        e.HasMorePages = this.currentPageIndex < this.pdfFile.PageCount;
        if (!e.HasMorePages && this.isPrintPreview) {
            this.isPrintPreview = false;
        }
    }

    private void printDocument_QueryPageSettings(object sender, QueryPageSettingsEventArgs e) {
        if (this.isPrintPreview) {
            // currentPageIndex still names the page about to be printed, so its size in points
            // becomes the paper size in hundredths of an inch: 612 by 792 points gives 850 by
            // 1100.
            SizeF pageSize = this.pdfFile.GetPageSize(this.currentPageIndex);
            e.PageSettings.PaperSize = new PaperSize();
            e.PageSettings.PaperSize.Width = (int)(100f * pageSize.Width / 72f);
            e.PageSettings.PaperSize.Height = (int)(100f * pageSize.Height / 72f);
        }
    }
	
	protected override void Dispose(bool disposing) {
		if ((disposing && (this.components != null))) {
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}
	
	// Both print dialogs share printDocument, the bookmarks view shares pdfDocument1 and
	// pdfPageView1, and the search bar starts collapsed and raises FindNext through
	// SearchRequested.
	private void InitializeComponent() {
        global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(PdfViewer));
        this.pdfDocument1 = new O2S.Components.PDFView4NET.PDFDocument();
        this.printPreviewDialog = new global::System.Windows.Forms.PrintPreviewDialog();
        this.printDocument = new global::System.Drawing.Printing.PrintDocument();
        this.documentSearchbar = new global::ObmeNex.Views.Core.DocumentSearchbar();
        this.printDialog = new global::System.Windows.Forms.PrintDialog();
        this.splitContainerControl1 = new global::DevExpress.XtraEditors.SplitContainerControl();
        this.xtraTabControl1 = new global::DevExpress.XtraTab.XtraTabControl();
        this.xtraTabPage1 = new global::DevExpress.XtraTab.XtraTabPage();
        this.pdfBookmarksView1 = new O2S.Components.PDFView4NET.PDFBookmarksView();
        this.pdfPageView1 = new O2S.Components.PDFView4NET.PDFPageView();
        ((global::System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
        this.splitContainerControl1.SuspendLayout();
        ((global::System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).BeginInit();
        this.xtraTabControl1.SuspendLayout();
        this.xtraTabPage1.SuspendLayout();
        this.SuspendLayout();
        // 
        // pdfDocument1
        // 
        this.pdfDocument1.Metadata = null;
        this.pdfDocument1.PageLayout = O2S.Components.PDFView4NET.PDFPageLayout.SinglePage;
        this.pdfDocument1.PageMode = O2S.Components.PDFView4NET.PDFPageMode.UseNone;
        // 
        // printPreviewDialog
        // 
        this.printPreviewDialog.AutoScrollMargin = new global::System.Drawing.Size(0, 0);
        this.printPreviewDialog.AutoScrollMinSize = new global::System.Drawing.Size(0, 0);
        this.printPreviewDialog.ClientSize = new global::System.Drawing.Size(400, 300);
        this.printPreviewDialog.Document = this.printDocument;
        this.printPreviewDialog.Enabled = true;
        this.printPreviewDialog.Icon = ((global::System.Drawing.Icon)(resources.GetObject("printPreviewDialog.Icon")));
        this.printPreviewDialog.Name = "printPreviewDialog";
        this.printPreviewDialog.Visible = false;
        // 
        // printDocument
        // 
        this.printDocument.BeginPrint += new PrintEventHandler(this.printDocument_BeginPrint);
        this.printDocument.PrintPage += new PrintPageEventHandler(this.printDocument_PrintPage);
        this.printDocument.QueryPageSettings += new QueryPageSettingsEventHandler(this.printDocument_QueryPageSettings);
        // 
        // documentSearchbar
        // 
        this.documentSearchbar.Collapsed = true;
        this.documentSearchbar.Dock = DockStyle.Bottom;
        this.documentSearchbar.Location = new Point(0, 627);
        this.documentSearchbar.Name = "documentSearchbar";
        this.documentSearchbar.NoPalette = false;
        this.documentSearchbar.Size = new Size(958, 0);
        this.documentSearchbar.TabIndex = 3;
        this.documentSearchbar.SearchRequested += new ObmeNex.Views.Core.DocumentSearchbar.SearchRequestedEventHandler(this.documentSearchBar1_SearchRequested);
        this.documentSearchbar.Load += new EventHandler(this.DocumentSearchbar_Load);
        // 
        // printDialog
        // 
        this.printDialog.Document = this.printDocument;
        this.printDialog.UseEXDialog = true;
        // 
        // splitContainerControl1
        // 
        this.splitContainerControl1.Dock = DockStyle.Fill;
        this.splitContainerControl1.Location = new Point(0, 0);
        this.splitContainerControl1.Name = "splitContainerControl1";
        this.splitContainerControl1.Panel1.Controls.Add(this.xtraTabControl1);
        this.splitContainerControl1.Panel1.Text = "Panel1";
        this.splitContainerControl1.Panel2.Controls.Add(this.pdfPageView1);
        this.splitContainerControl1.Panel2.Text = "Panel2";
        this.splitContainerControl1.Size = new Size(958, 627);
        this.splitContainerControl1.SplitterPosition = 252;
        this.splitContainerControl1.TabIndex = 9;
        this.splitContainerControl1.Text = "splitContainerControl1";
        // 
        // xtraTabControl1
        // 
        this.xtraTabControl1.Dock = DockStyle.Fill;
        this.xtraTabControl1.HeaderLocation = TabHeaderLocation.Right;
        this.xtraTabControl1.Location = new Point(0, 0);
        this.xtraTabControl1.Name = "xtraTabControl1";
        this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
        this.xtraTabControl1.ShowTabHeader = DevExpress.Utils.DefaultBoolean.False;
        this.xtraTabControl1.Size = new Size(252, 627);
        this.xtraTabControl1.TabIndex = 2;
        this.xtraTabControl1.TabPages.AddRange(new XtraTabPage[] {
        this.xtraTabPage1});
        // 
        // xtraTabPage1
        // 
        this.xtraTabPage1.Controls.Add(this.pdfBookmarksView1);
        this.xtraTabPage1.Name = "xtraTabPage1";
        this.xtraTabPage1.Size = new Size(246, 621);
        this.xtraTabPage1.Text = "Bookmarks";
        // 
        // pdfBookmarksView1
        // 
        this.pdfBookmarksView1.BackColor = global::System.Drawing.SystemColors.Window;
        this.pdfBookmarksView1.BorderStyle = BorderStyle.None;
        this.pdfBookmarksView1.Dock = DockStyle.Fill;
        this.pdfBookmarksView1.Document = this.pdfDocument1;
        this.pdfBookmarksView1.LabelEdit = true;
        this.pdfBookmarksView1.Location = new Point(0, 0);
        this.pdfBookmarksView1.Name = "pdfBookmarksView1";
        this.pdfBookmarksView1.PageView = this.pdfPageView1;
        this.pdfBookmarksView1.Size = new Size(246, 621);
        this.pdfBookmarksView1.TabIndex = 2;
        // 
        // pdfPageView1
        // 
        this.pdfPageView1.AllowFormFill = false;
        this.pdfPageView1.AutoScroll = true;
        this.pdfPageView1.DefaultEllipseAnnotationBorderWidth = 1;
        this.pdfPageView1.DefaultInkAnnotationWidth = 1;
        this.pdfPageView1.DefaultRectangleAnnotationBorderWidth = 1;
        this.pdfPageView1.Dock = DockStyle.Fill;
        this.pdfPageView1.Document = this.pdfDocument1;
        this.pdfPageView1.Location = new Point(0, 0);
        this.pdfPageView1.Name = "pdfPageView1";
        this.pdfPageView1.PageNumber = 0;
        this.pdfPageView1.ScrollPosition = new Point(0, 0);
        this.pdfPageView1.Size = new Size(701, 627);
        this.pdfPageView1.SubstituteFonts = null;
        this.pdfPageView1.TabIndex = 0;
        this.pdfPageView1.WorkMode = O2S.Components.PDFView4NET.UserInteractiveWorkMode.Panning;
        this.pdfPageView1.Zoom = 100;
        // 
        // PdfDocumentView
        // 
        base.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 13f);
        base.Controls.Add(this.splitContainerControl1);
        base.Controls.Add(this.documentSearchbar);
        base.Name = "PdfDocumentView";
        this.Load += new EventHandler(this.PdfViewer_Load);
        ((global::System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
        this.splitContainerControl1.ResumeLayout(false);
        ((global::System.ComponentModel.ISupportInitialize)(this.xtraTabControl1)).EndInit();
        this.xtraTabControl1.ResumeLayout(false);
        this.xtraTabPage1.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
