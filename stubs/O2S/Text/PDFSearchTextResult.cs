// Stands for O2S PDFView4NET's text search results (O2S.Components.PDFView4NET.Text): each found
// occurrence of a searched text, with its page and its box on the page (points, from the top left).
using System.Collections.ObjectModel;
using System.Drawing;

namespace O2S.Components.PDFView4NET.Text
{
    public class PDFSearchTextResult
    {
        internal PDFSearchTextResult(int pageNumber, string text, RectangleF bounds)
        {
            PageNumber = pageNumber;
            Text = text;
            Bounds = bounds;
        }

        /// <summary>
        /// The page of the result, from 0.
        /// </summary>
        public int PageNumber { get; private set; }

        public string Text { get; private set; }

        public RectangleF Bounds { get; private set; }
    }

    public class PDFSearchTextResultCollection : Collection<PDFSearchTextResult>
    {
    }
}
