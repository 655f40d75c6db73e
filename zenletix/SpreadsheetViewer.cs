/*
 * Reads an Excel workbook into a DataSet with ExcelDataReader and shows each sheet as a tab page
 * along the bottom of a tab control. Tabs for all sheets are made at once, but a sheet's
 * GridControl is built only when its page is first shown: page 0 right after opening, the others
 * when the selection changes. Print, preview and quick print all act on the grid of the selected
 * page.
 */
using System;
using System.Windows.Forms;

using System.Data;



using DevExpress.XtraGrid;

using DevExpress.XtraPrintingLinks;
using ExcelDataReader;
using ObmeNex.Views.Core;

/// <summary>
/// The public interface for SpreadsheetViewer and its functionalities
/// </summary>
[SupportedExtensions("XLS","XLSX")]
[ExtensionsGroupName("Microsoft Excel Documents")]
internal sealed class SpreadsheetViewer : Viewer
{
    /// <summary>
    /// Workbook from the last Open; table index i matches tab page index i, because RenderTabs adds
    /// one page per table in order.
    /// </summary>
    private DataSet _dsWorkBook;
    private System.ComponentModel.IContainer components; 
    private DevExpress.XtraTab.XtraTabControl xtraTabControl;

    public SpreadsheetViewer()
    {
        InitializeComponent();
    }
    public override void Open(string Path)
    {
        base.Open(Path);
        using (System.IO.FileStream _FStream = System.IO.File.Open(Path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
        {
            // The reader is chosen by extension: .xlsx uses the Open XML reader, and anything
            // else, .xls included, uses the binary reader.
            bool isXlsx = System.IO.Path.GetExtension(OpenFilePath).ToLower() == ".xlsx";
            IExcelDataReader excelReader;
            if (isXlsx)
            {
                excelReader=ExcelReaderFactory.CreateOpenXmlReader(_FStream);
            }
            else
            {
                excelReader=ExcelReaderFactory.CreateBinaryReader(_FStream);
            }
            _dsWorkBook = excelReader.AsDataSet();
            // The DataSet stays usable after the reader is closed and the stream is disposed.
            excelReader.Close();
        }
        RenderTabs();
        RenderTables(0);
    }
    void RenderTabs()
    {
        foreach (DataTable table in _dsWorkBook.Tables)
        {
            xtraTabControl.BeginUpdate();
            DevExpress.XtraTab.XtraTabPage _pg = new DevExpress.XtraTab.XtraTabPage();
            _pg.Text = table.TableName;
            xtraTabControl.TabPages.Add(_pg);
            xtraTabControl.EndUpdate();
        }
    }
    void RenderTables(int tabIndex)
    {
        // The grid is the only control a page gets, so a non-empty page already has one. This
        // stops a second grid from being added when the user switches back to a tab.
        DevExpress.XtraTab.XtraTabPage _selectedPage = xtraTabControl.TabPages[tabIndex];
        // If the page was already rendered,
        // return it without updating
        if (_selectedPage.Controls.Count > 0) return;
        // Create a grid and add it to the page
        GridControl _gview = new GridControl();
        _gview.Dock = System.Windows.Forms.DockStyle.Fill;
        DataTable _datatable = _dsWorkBook.Tables[tabIndex];
        _selectedPage.Controls.Add(_gview);
        _gview.DataSource = _datatable;
        // The handler turns off the group panel on each grid view the control registers.
        _gview.ViewRegistered += new DevExpress.XtraGrid.ViewOperationEventHandler(grid_ViewRegistered);
    }
    void xtraTabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
    {
        // Runs before the switch, so the grid already exists when the page becomes visible.
        RenderTables(GetPageIndexByTabPage(e.Page));
    }
    int GetPageIndexByTabPage(DevExpress.XtraTab.XtraTabPage page)
    {
        for (int i = 0; i < xtraTabControl.TabPages.Count; i++)
            if (xtraTabControl.TabPages[i] == page)
                return i;
        // -1 means the page is not in the tab control.
        return -1;
    }
    public override void Print()
    {
        base.Print();
        GetGridControl().Print();
    }
    public override void PrintPreview()
    {
        base.PrintPreview();
        GetGridControl().ShowPrintPreview();
    }
    public override void PrintNow()
    {
        base.PrintNow();
        DevExpress.XtraPrinting.PrintableComponentLink _PrintableComponentLink = new DevExpress.XtraPrinting.PrintableComponentLink();
        _PrintableComponentLink.PrintingSystem = new DevExpress.XtraPrinting.PrintingSystem();
        // Quick print builds a new printing system for the selected grid on every call, then shows
        // the print dialog.
        _PrintableComponentLink.Component=GetGridControl();
        _PrintableComponentLink.CreateDocument();
        _PrintableComponentLink.PrintDlg();
    }
    GridControl GetGridControl()
    {
        DevExpress.XtraTab.XtraTabPage _selectedpage = this.xtraTabControl.SelectedTabPage;
        // Relies on the grid being the page's first control, as RenderTables adds it.
        return (GridControl)_selectedpage.Controls[0];
    }
    public override bool SupportsPrint
    {
        get { return true; }
    }
    public override bool SupportsQuickPrint
    {
        get { return true; }
    }
    public override bool SupportsPrintPreview
    {
        get { return true; }
    }
    void grid_ViewRegistered(object sender, DevExpress.XtraGrid.ViewOperationEventArgs e)
    {
        ((DevExpress.XtraGrid.Views.Grid.GridView)e.View).OptionsView.ShowGroupPanel = false;
    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (components != null)
            {

                components.Dispose();
            }
        }

        base.Dispose(disposing);
    }
	#region Windows Forms Designer generated code

    void InitializeComponent()
    {
        this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
        ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
        this.SuspendLayout();
        // 
        // xtraTabControl
        // 
        this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.xtraTabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
        this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
        this.xtraTabControl.Name = "xtraTabControl";
        this.xtraTabControl.Size = new System.Drawing.Size(958, 627);
        this.xtraTabControl.TabIndex = 1;
        this.xtraTabControl.SelectedPageChanging +=
        new DevExpress.XtraTab.TabPageChangingEventHandler(this.xtraTabControl_SelectedPageChanging);
        // 
        // SpreadsheetViewer
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Controls.Add(this.xtraTabControl);
        this.Name = "ExcelViewer";
        ((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
        this.ResumeLayout(false);

    }
    #endregion
}
