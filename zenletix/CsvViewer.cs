/*
 * Shows a CSV file as a grid by reading it through the OLE DB text driver into a DataTable bound
 * to gridControl1. Open converts the path to its short form, then uses the folder as the data
 * source and the file name as the table. Save and SaveAs render the grid through a printing link
 * and export it as comma-separated text. Save writes onto the opened path and SaveAs onto a file
 * picked in the dialog. Print, PrintNow and PrintPreview each call a base hook first and then
 * print or preview the grid.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using ObmeNex.Views.Core;
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// Declares CSV as the extension this viewer handles.
/// </summary>
[SupportedExtensions(new string[] { "CSV" }), ExtensionsGroupName("Comma-separated")]
internal sealed class CsvViewer : Viewer
{
    private Container components = null;
    private GridControl gridControl1;
    private GridView gridView1;
    private SaveFileDialog spreadScriptSaveFileDialog;

    public CsvViewer()
    {
        this.InitializeComponent();
    }

    [DebuggerNonUserCode]
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    [DebuggerStepThrough]
    private void InitializeComponent()
    {
        this.gridControl1 = new GridControl();
        this.gridView1 = new GridView();
        this.spreadScriptSaveFileDialog = new SaveFileDialog();
        ((ISupportInitialize) this.gridControl1).BeginInit();
        ((ISupportInitialize) this.gridView1).BeginInit();
        base.SuspendLayout();
        this.gridControl1.Dock = DockStyle.Fill;
        this.gridControl1.Location = new System.Drawing.Point(0, 0);
        this.gridControl1.MainView = this.gridView1;
        this.gridControl1.Name = "spreadScriptGridControl";
        this.gridControl1.Size = new System.Drawing.Size(0x3be, 0x273);
        this.gridControl1.TabIndex = 0;
        this.gridControl1.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] { this.gridView1 });
        this.gridView1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        this.gridView1.GridControl = this.gridControl1;
        this.gridView1.Name = "spreadScriptGridView";
        this.gridView1.OptionsView.ShowGroupPanel = false;
        this.gridView1.OptionsView.ShowIndicator = false;
        this.spreadScriptSaveFileDialog.DefaultExt = "xls";
        this.spreadScriptSaveFileDialog.Filter = "Excel Files (*.xls)|*.xls|All Files (*.*)|*.*";
        base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
        base.Controls.Add(this.gridControl1);
        base.Name = "CSVViewer";
        ((ISupportInitialize) this.gridControl1).EndInit();
        ((ISupportInitialize) this.gridView1).EndInit();
        base.ResumeLayout(false);
    }

    public override void Open(string path)
    {
        base.Open(path);
        // GetShortPathName writes the short form of the path into a builder sized for 256
        // characters.
        int bufferSize = 0x100;
        System.Text.StringBuilder lpszLongPath = new System.Text.StringBuilder(bufferSize);
        NativeMethods.GetShortPathName(path, lpszLongPath, bufferSize);
        string fileName = lpszLongPath.ToString();
        // With the text extended property the driver treats each file in the data-source folder as
        // a table, which is why the folder and the file name are split apart.
        using (OleDbConnection connection = new OleDbConnection("provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.GetDirectoryName(fileName) + @";Extended Properties='text;';"))
        {
            connection.Open();
            // Closing brackets are doubled so the name stays inside the bracketed identifier: a]b.csv
            // becomes [a]]b.csv].
            string selectCommandText = string.Format("select * FROM [{0}]", Path.GetFileName(fileName).Replace("]", "]]"));

            using (OleDbDataAdapter adapter = new OleDbDataAdapter(selectCommandText, connection))
            {
                DataSet dataSet = new DataSet("lormeraTmsDataSet");
                adapter.Fill(dataSet);
                // Only the first table, the one the select fills, is bound to the grid.
                DataTable table = dataSet.Tables[0];
                gridControl1.DataSource = table;
            }
        }
    }

#region [ Properties ]

    public override bool SupportsPrint
    {
        get
        {
            return true;
        }
    }

    public override bool SupportsPrintPreview
    {
        get
        {
            return true;
        }
    }

    public override bool SupportsQuickPrint
    {
        get
        {
            return true;
        }
    }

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
#endregion

#region [ Methods ]

    public override void Save()
    {
        // A fresh printing system is used on every save. The link renders the grid's current rows,
        // then ExportToCsv writes them with a comma separator over the opened file, replacing its
        // contents.
        PrintableComponentLink link = new PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
        PrintableComponentLink link1 = link;
        link.Component = this.gridControl1;
        link.CreateDocument();
        link1.PrintingSystem.ExportOptions.Csv.Separator = ",";
        link1.PrintingSystem.ExportToCsv(OpenFilePath);
    }

    public override void SaveAs()
    {
        // The dialog starts with the opened file's name, and nothing is written if it is
        // cancelled.
        this.spreadScriptSaveFileDialog.FileName = Path.GetFileName(OpenFilePath);
        if (this.spreadScriptSaveFileDialog.ShowDialog() == DialogResult.OK)
        {
            PrintableComponentLink link = new PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
            PrintableComponentLink link1 = link; 
            link.Component = this.gridControl1;
            link.CreateDocument();
            link1.PrintingSystem.ExportOptions.Csv.Separator = ",";
            link1.PrintingSystem.ExportToCsv(this.spreadScriptSaveFileDialog.FileName);
        }
    }
    
    public override void Print()
    {
        // Print runs the base Print hook, then prints through the grid control's own Print
        // method.
        base.Print();
        this.gridControl1.Print();
    }

    public override void PrintNow()
    {
        // PrintNow runs the base PrintNow hook, then renders the grid into a new document and shows
        // the print dialog for it.
        base.PrintNow();
        PrintableComponentLink link = new PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
        link.Component = this.gridControl1;
        link.CreateDocument();
        link.PrintDlg();
    }

    public override void PrintPreview()
    {
        // Runs the base preview hook, then opens the grid control's own print preview.
        base.PrintPreview();
        this.gridControl1.ShowPrintPreview();
    }
#endregion

    #region Nested Types

    // Holds the kernel32 import that Open uses to get the short path form.
    private sealed class NativeMethods
    {
        [DllImport("kernel32.dll", EntryPoint = "GetShortPathName", CharSet = CharSet.Auto, SetLastError = true)]
        public static extern int GetShortPathName(string lpszLongPath, StringBuilder lpszShortPath, int cchBuffer);
    }

    #endregion
}
