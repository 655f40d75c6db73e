// Stands for O2S PDFRender4NET's PDFFile (O2S.Components.PDFRender4NET): a PDF opened for printing,
// read with PdfPig: its page count, page sizes (points) and the drawing of a page onto a Graphics
// (plainly, as PdfPageContent draws it: a white sheet with its words).
using System;
using System.Drawing;
using System.IO;
using O2S.Components.PDFView4NET;
using UglyToad.PdfPig;

namespace O2S.Components.PDFRender4NET
{
    public class PDFFile : IDisposable
    {
        private readonly PdfDocument document;

        private PDFFile(PdfDocument document)
        {
            this.document = document;
        }

        public static PDFFile Open(string path)
        {
            return new PDFFile(PdfDocument.Open(File.ReadAllBytes(path)));
        }

        public int PageCount
        {
            get { return document.NumberOfPages; }
        }

        /// <summary>
        /// The size of a page (from 0) in points.
        /// </summary>
        public SizeF GetPageSize(int pageIndex)
        {
            var page = document.GetPage(pageIndex + 1);
            return new SizeF((float)page.Width, (float)page.Height);
        }

        /// <summary>
        /// Draws a page (from 0) at its real size with its top left corner at (x, y), in the
        /// graphics' units.
        /// </summary>
        public void RenderPage(int pageIndex, Graphics graphics, double x, double y)
        {
            PdfPageContent content = PdfPageContent.Read(document.GetPage(pageIndex + 1));
            content.Draw(graphics, (float)x, (float)y, UnitsPerPoint(graphics));
        }

        // Printer graphics count in hundredths of an inch (Display); a screen's in pixels.
        private static float UnitsPerPoint(Graphics graphics)
        {
            switch (graphics.PageUnit)
            {
                case GraphicsUnit.Point: return 1f;
                case GraphicsUnit.Inch: return 1f / 72f;
                case GraphicsUnit.Document: return 300f / 72f;
                case GraphicsUnit.Millimeter: return 25.4f / 72f;
                case GraphicsUnit.Pixel: return graphics.DpiX / 72f;
                default: return 100f / 72f;
            }
        }

        public void Dispose()
        {
            document.Dispose();
        }
    }
}
