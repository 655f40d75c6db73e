using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraTab;
using ICSharpCode.SharpZipLib.Zip;
using Xunit;

public class GridViewerTests
{
    private static string TempFile(string extension)
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
    }

    private static void AddEntry(ZipOutputStream zip, string name, string text)
    {
        zip.PutNextEntry(new ZipEntry(name));
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        zip.Write(bytes, 0, bytes.Length);
        zip.CloseEntry();
    }

    private static string Sheet(string rows)
    {
        return "<?xml version=\"1.0\" encoding=\"UTF-8\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + rows + "</sheetData></worksheet>";
    }

    // A minimal workbook of two sheets: the cells are inline strings and numbers.
    internal static void WriteWorkbook(string path)
    {
        const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
        using (var zip = new ZipOutputStream(File.Create(path)))
        {
            AddEntry(zip, "[Content_Types].xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                + "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/>"
                + "<Override PartName=\"/xl/worksheets/sheet2.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
            AddEntry(zip, "_rels/.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                + "<Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
            AddEntry(zip, "xl/workbook.xml", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + rel + "\"><sheets>"
                + "<sheet name=\"Fruit\" sheetId=\"1\" r:id=\"rId1\"/><sheet name=\"Totals\" sheetId=\"2\" r:id=\"rId2\"/></sheets></workbook>");
            AddEntry(zip, "xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\" encoding=\"UTF-8\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                + "<Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/>"
                + "<Relationship Id=\"rId2\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet2.xml\"/></Relationships>");
            AddEntry(zip, "xl/worksheets/sheet1.xml", Sheet(
                "<row r=\"1\"><c r=\"A1\" t=\"inlineStr\"><is><t>Name</t></is></c><c r=\"B1\" t=\"inlineStr\"><is><t>Count</t></is></c></row>"
                + "<row r=\"2\"><c r=\"A2\" t=\"inlineStr\"><is><t>apple</t></is></c><c r=\"B2\"><v>3</v></c></row>"
                + "<row r=\"3\"><c r=\"A3\" t=\"inlineStr\"><is><t>pear, ripe</t></is></c><c r=\"B3\"><v>5</v></c></row>"));
            AddEntry(zip, "xl/worksheets/sheet2.xml", Sheet("<row r=\"1\"><c r=\"A1\"><v>8</v></c></row>"));
        }
    }

    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    [Fact]
    public void SpreadsheetViewerShowsEachSheetOnATabAndExportsTheGrid()
    {
        string path = TempFile(".xlsx");
        WriteWorkbook(path);
        Assert.Equal(typeof(SpreadsheetViewer), BaseDocumentForm.FindViewerType(path));
        using (var form = new Form())
        {
            var viewer = new SpreadsheetViewer { Dock = DockStyle.Fill };
            form.Controls.Add(viewer);
            form.Show();
            viewer.Open(path);
            var tabs = Field<XtraTabControl>(viewer, "xtraTabControl");
            Assert.Equal(2, tabs.TabPages.Count);
            Assert.Equal("Fruit", tabs.TabPages[0].Text);
            Assert.Equal("Totals", tabs.TabPages[1].Text);
            Assert.Empty(tabs.TabPages[1].Controls);

            var grid = (GridControl)tabs.TabPages[0].Controls[0];
            var table = (DataTable)grid.DataSource;
            Assert.Equal("apple", table.Rows[1][0]);
            Assert.Equal(5.0, table.Rows[2][1]);

            var link = new DevExpress.XtraPrinting.PrintableComponentLink(new DevExpress.XtraPrinting.PrintingSystem());
            link.Component = grid;
            link.CreateDocument();
            string csv = TempFile(".csv");
            link.PrintingSystem.ExportToCsv(csv);
            Assert.Equal("Column0,Column1\r\nName,Count\r\napple,3\r\n\"pear, ripe\",5\r\n", File.ReadAllText(csv));

            tabs.SelectedTabPage = tabs.TabPages[1];
            var second = (GridControl)tabs.TabPages[1].Controls[0];
            Assert.Equal(8.0, ((DataTable)second.DataSource).Rows[0][0]);

            // A file that is no workbook fails to open and is not left locked.
            string bad = TempFile(".xls");
            File.WriteAllText(bad, "not a workbook");
            Assert.ThrowsAny<Exception>(() => viewer.Open(bad));
            File.WriteAllText(bad, "");
        }
    }

    [Fact]
    public void SaveAsCopiesTheOpenWorkbookThroughTheDocumentWindow()
    {
        string path = TempFile(".xlsx");
        WriteWorkbook(path);
        byte[] workbook = File.ReadAllBytes(path);
        string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        using (var form = new BaseDocumentForm(path, BaseDocumentForm.FindViewerType(path)))
        using (var user = new Timer { Interval = 100 })
        {
            form.Show();
            Application.DoEvents();
            form.GetHost().saveDialog.InitialDirectory = folder;
            // Saves under the offered name in the folder; closes any message that follows.
            user.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
                if (dialog != null && dialog.AcceptButton != null)
                    dialog.AcceptButton.PerformClick();
                else if (dialog != null)
                    dialog.Close();
            };
            user.Start();
            Field<ToolStripMenuItem>(form, "saveAsItem").PerformClick();
            user.Stop();
            Assert.Equal(workbook, File.ReadAllBytes(Path.Combine(folder, Path.GetFileName(path))));
        }
    }

    [Fact]
    public void CsvViewerSavesItsGridAsCommaSeparatedText()
    {
        string path = TempFile(".csv");
        File.WriteAllText(path, "old");
        Assert.Equal(typeof(CsvViewer), BaseDocumentForm.FindViewerType(path));
        var viewer = new CsvViewer();
        // Open reads through kernel32 and the Jet OLE DB text driver, which Mono lacks.
        Assert.ThrowsAny<Exception>(() => viewer.Open(path));
        var table = new DataTable();
        table.Columns.Add("City");
        table.Columns.Add("People", typeof(int));
        table.Rows.Add("Oslo", 700000);
        table.Rows.Add("Say \"hi\"", 2);
        using (var form = new Form())
        {
            viewer.Dock = DockStyle.Fill;
            form.Controls.Add(viewer);
            form.Show();
            Field<GridControl>(viewer, "gridControl1").DataSource = table;
            viewer.Save();
        }
        Assert.Equal("City,People\r\nOslo,700000\r\n\"Say \"\"hi\"\"\",2\r\n", File.ReadAllText(path));
    }
}
