/*
 * Lists the entries of a torrent file in a DevExpress grid. Open calls the base Open, then parses
 * the file with TorrentParser.Parser. It collects each TorrentFile from index 0 to FileCount - 1
 * and binds the list to the grid, so a torrent with no entries shows an empty grid.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.ComponentModel;
using ObmeNex.Views.Core;
using System.IO;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views;
using DevExpress.XtraGrid.Columns;

using System.CodeDom.Compiler;

using System.Data.OleDb;
using System.Xml.Schema;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using TorrentParser;





[SupportedExtensions(new string[] { "TORRENT" })]
[ExtensionsGroupName("Torrent")]

internal sealed class TorrentViewer : ObmeNex.Views.Core.Viewer
{
    public TorrentViewer()
    {
        InitializeComponent();
    }


    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
        this.bindingSource = new System.Windows.Forms.BindingSource();
        this.gridControl = new DevExpress.XtraGrid.GridControl();
        this.gridView = new DevExpress.XtraGrid.Views.Grid.GridView();
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).BeginInit();
        this.SuspendLayout();
        // 
        // bindingSource
        // 
        this.bindingSource.DataSource = typeof(TorrentParser.TorrentFile);
        // 
        // gridControl
        // 
        this.gridControl.Dock = System.Windows.Forms.DockStyle.Fill;
        this.gridControl.Location = new System.Drawing.Point(0, 0);
        this.gridControl.MainView = this.gridView;
        this.gridControl.Name = "fus";
        this.gridControl.Size = new System.Drawing.Size(958, 627);
        this.gridControl.TabIndex = 1;
        this.gridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
        this.gridView});
        // 
        // gridView
        // 
        this.gridView.GridControl = this.gridControl;
        this.gridView.Name = "fut";
        this.gridView.OptionsView.ShowGroupPanel = false;
        // 
        // Torrent
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.Controls.Add(this.gridControl);
        this.Name = "Torrent";
        ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridControl)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.gridView)).EndInit();
        this.ResumeLayout(false);

    }
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.BindingSource bindingSource;
    private GridControl gridControl;
    private GridView gridView;

    #region --- Utilities ---

    public override void Open(string filePath)
    {
        base.Open(filePath);


        FileStream fs = null;
        BinaryReader br = null;

        fs = new FileStream(filePath, FileMode.Open, FileAccess.Read);
        br = new BinaryReader(fs);

        List<TorrentFile> thisList = new List<TorrentFile>();
        try
        {
            TorrentParser.Parser parser = new Parser(br);

            for (int i = 0; i <= parser.FileCount - 1; i++)
            {
                thisList.Add(parser.get_Files(i));
            }
        }
        finally
        {
            // Closing the reader also closes the FileStream, and doing it in finally releases the
            // file even when parsing throws; in that case the grid is left as it was.
            br.Close();
        }
        this.gridControl.DataSource = thisList;

    }
    #endregion


}
