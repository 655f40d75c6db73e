// Stands for DevExpress XtraPrinting's PrintingSystem (DevExpress.XtraPrinting.PrintingSystem): the
// document that a link creates from a printable component, here a table of cell texts (the first
// row the column headers), printed through a Windows Forms PrintDocument, previewed in a
// PrintPreviewDialog, or exported as CSV with the separator of ExportOptions.Csv.
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraPrintingLinks;

namespace DevExpress.XtraPrinting
{
    public class PrintingSystem : Component
    {
        private readonly ExportOptions exportOptions = new ExportOptions();
        private List<string[]> rows = new List<string[]>();
        private int nextRow;

        /// <summary>The options of the exports (the CSV separator).</summary>
        public ExportOptions ExportOptions
        {
            get { return exportOptions; }
        }

        /// <summary>The document's rows of cell texts: the headers first, then the data rows.</summary>
        public IList<string[]> Rows
        {
            get { return rows; }
        }

        /// <summary>Replaces the document by the rows of a printable component.</summary>
        internal void SetRows(List<string[]> documentRows)
        {
            rows = documentRows;
        }

        /// <summary>Writes the document as comma-separated text (the Csv options' separator).</summary>
        public void ExportToCsv(string filePath)
        {
            string separator = exportOptions.Csv.Separator;
            StringBuilder text = new StringBuilder();
            foreach (string[] row in rows)
            {
                for (int i = 0; i < row.Length; i++)
                {
                    if (i > 0)
                        text.Append(separator);
                    text.Append(QuoteCsv(row[i], separator));
                }
                text.Append("\r\n");
            }
            File.WriteAllText(filePath, text.ToString(), Encoding.UTF8);
        }

        private static string QuoteCsv(string value, string separator)
        {
            if (value.Contains(separator) || value.Contains("\"") || value.Contains("\r") || value.Contains("\n"))
                return "\"" + value.Replace("\"", "\"\"") + "\"";
            return value;
        }

        /// <summary>Prints the document on the default printer.</summary>
        public void Print()
        {
            using (PrintDocument document = CreatePrintDocument())
                document.Print();
        }

        /// <summary>Shows the print dialog and prints the document on the printer chosen.</summary>
        public void PrintDlg()
        {
            using (PrintDocument document = CreatePrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = document;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog() == DialogResult.OK)
                    document.Print();
            }
        }

        /// <summary>Shows the document's pages in a print preview window.</summary>
        public void ShowPreview()
        {
            using (PrintDocument document = CreatePrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = document;
                dialog.ShowDialog();
            }
        }

        /// <summary>A print document that draws the rows as a ruled table, page after page.</summary>
        public PrintDocument CreatePrintDocument()
        {
            PrintDocument document = new PrintDocument();
            document.BeginPrint += delegate { nextRow = 1; };
            document.PrintPage += PrintPage;
            return document;
        }

        private void PrintPage(object sender, PrintPageEventArgs e)
        {
            Rectangle bounds = e.MarginBounds;
            using (Font font = new Font(FontFamily.GenericSansSerif, 9f))
            using (Font headerFont = new Font(font, FontStyle.Bold))
            {
                float[] widths = TablePainter.ColumnWidths(rows, e.Graphics, font, headerFont, bounds.Width);
                float rowHeight = headerFont.GetHeight(e.Graphics) + 4;
                float y = bounds.Top;
                if (rows.Count > 0)
                {
                    TablePainter.DrawRow(e.Graphics, rows[0], headerFont, widths, bounds.Left, y, rowHeight);
                    y += rowHeight;
                }
                while (nextRow < rows.Count && y + rowHeight <= bounds.Bottom)
                {
                    TablePainter.DrawRow(e.Graphics, rows[nextRow], font, widths, bounds.Left, y, rowHeight);
                    y += rowHeight;
                    nextRow++;
                }
            }
            e.HasMorePages = nextRow < rows.Count;
        }
    }

    /// <summary>Stands for ExportOptions: the options of a printing system's exports.</summary>
    public class ExportOptions
    {
        private readonly CsvExportOptions csv = new CsvExportOptions();

        public CsvExportOptions Csv
        {
            get { return csv; }
        }
    }

    /// <summary>Stands for CsvExportOptions: the separator written between the cells.</summary>
    public class CsvExportOptions
    {
        private string separator = ",";

        public string Separator
        {
            get { return separator; }
            set { separator = value; }
        }
    }
}

namespace DevExpress.XtraPrintingLinks
{
    /// <summary>Draws the document of a component link: its rows as a ruled table.</summary>
    internal static class TablePainter
    {
        // Each column as wide as its widest text, all of them scaled down to the page when wider.
        internal static float[] ColumnWidths(IList<string[]> rows, Graphics graphics, Font font, Font headerFont, float pageWidth)
        {
            int count = 0;
            foreach (string[] row in rows)
                count = System.Math.Max(count, row.Length);
            float[] widths = new float[count];
            for (int r = 0; r < rows.Count; r++)
                for (int c = 0; c < rows[r].Length; c++)
                    widths[c] = System.Math.Max(widths[c], graphics.MeasureString(rows[r][c], r == 0 ? headerFont : font).Width + 6);
            float total = 0;
            foreach (float width in widths)
                total += width;
            if (total > pageWidth)
                for (int c = 0; c < count; c++)
                    widths[c] = widths[c] * pageWidth / total;
            return widths;
        }

        internal static void DrawRow(Graphics graphics, string[] row, Font font, float[] widths, float left, float top, float height)
        {
            float x = left;
            // NoClip: libgdiplus draws no clipped text on a printer's page (its PostScript surface);
            // the ellipsis trimming keeps the text inside its cell.
            using (StringFormat format = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip))
            {
                format.Trimming = StringTrimming.EllipsisCharacter;
                format.LineAlignment = StringAlignment.Center;
                for (int c = 0; c < widths.Length; c++)
                {
                    RectangleF cell = new RectangleF(x, top, widths[c], height);
                    graphics.DrawRectangle(Pens.Gray, cell.X, cell.Y, cell.Width, cell.Height);
                    if (c < row.Length)
                        graphics.DrawString(row[c], font, Brushes.Black, RectangleF.Inflate(cell, -3, 0), format);
                    x += widths[c];
                }
            }
        }
    }
}
