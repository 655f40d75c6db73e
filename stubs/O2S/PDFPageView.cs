// Stands for O2S PDFView4NET's PDFPageView (O2S.Components.PDFView4NET): a scrolling control that
// shows one page of its Document at Zoom percent, moves between pages, shows and highlights text
// search results, and in the Panning work mode scrolls when the page is dragged. The page is drawn
// plainly (PdfPageContent: a white sheet with its words).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using O2S.Components.PDFView4NET.Text;

namespace O2S.Components.PDFView4NET
{
    public enum UserInteractiveWorkMode
    {
        Panning
    }

    public class PDFPageView : ScrollableControl
    {
        private const int Margin = 10;

        private PDFDocument document;
        private int pageNumber;
        private double zoom = 100d;
        private PDFSearchTextResult highlighted;
        private Point dragStart;
        private Point dragScroll;
        private bool dragging;

        public PDFPageView()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = SystemColors.ControlDark;
        }

        public PDFDocument Document
        {
            get { return document; }
            set
            {
                if (document != null)
                    document.Loaded -= OnDocumentLoaded;
                document = value;
                if (document != null)
                    document.Loaded += OnDocumentLoaded;
                ShowPage();
            }
        }

        /// <summary>
        /// The page shown, from 0.
        /// </summary>
        public int PageNumber
        {
            get { return pageNumber; }
            set
            {
                pageNumber = value;
                ShowPage();
            }
        }

        /// <summary>
        /// The zoom in percent (100: a point of the page is a point on the screen).
        /// </summary>
        public double Zoom
        {
            get { return zoom; }
            set
            {
                zoom = Math.Max(value, 10d);
                ShowPage();
            }
        }

        /// <summary>
        /// How far the page is scrolled (both values positive).
        /// </summary>
        public Point ScrollPosition
        {
            get { return new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y); }
            set { AutoScrollPosition = value; }
        }

        public UserInteractiveWorkMode WorkMode { get; set; }

        public bool AllowFormFill { get; set; }

        public int DefaultEllipseAnnotationBorderWidth { get; set; }

        public int DefaultInkAnnotationWidth { get; set; }

        public int DefaultRectangleAnnotationBorderWidth { get; set; }

        /// <summary>
        /// Font names and the fonts that stand for them when drawing.
        /// </summary>
        public Dictionary<string, string> SubstituteFonts { get; set; }

        public void GoToFirstPage()
        {
            if (HasPages)
                PageNumber = 0;
        }

        public void GoToPrevPage()
        {
            if (pageNumber > 0)
                PageNumber = pageNumber - 1;
        }

        public void GoToNextPage()
        {
            if (HasPages && pageNumber < document.PageCount - 1)
                PageNumber = pageNumber + 1;
        }

        public void GoToLastPage()
        {
            if (HasPages)
                PageNumber = document.PageCount - 1;
        }

        /// <summary>
        /// Removes the highlight of a search result.
        /// </summary>
        public void ClearSearch()
        {
            highlighted = null;
            Invalidate();
        }

        /// <summary>
        /// Shows the page of the result and scrolls until the result is in sight.
        /// </summary>
        public void EnsureSearchResultVisible(PDFSearchTextResult result)
        {
            if (result.PageNumber != pageNumber)
                PageNumber = result.PageNumber;
            RectangleF bounds = PdfPageContent.ToDrawing(result.Bounds, Margin, Margin, Scale);
            Point scroll = ScrollPosition;
            if (bounds.Left < scroll.X || bounds.Right > scroll.X + ClientSize.Width)
                scroll.X = Math.Max(0, (int)bounds.Left - Margin);
            if (bounds.Top < scroll.Y || bounds.Bottom > scroll.Y + ClientSize.Height)
                scroll.Y = Math.Max(0, (int)bounds.Top - Margin);
            ScrollPosition = scroll;
        }

        /// <summary>
        /// Marks the result on its page.
        /// </summary>
        public void HighlightSearchResult(PDFSearchTextResult result)
        {
            highlighted = result;
            Invalidate();
        }

        /// <summary>
        /// The search result now marked, if any.
        /// </summary>
        public PDFSearchTextResult HighlightedSearchResult
        {
            get { return highlighted; }
        }

        private bool HasPages
        {
            get { return document != null && document.PageCount > 0; }
        }

        // Pixels to a point of the page.
        private float Scale
        {
            get { return (float)(zoom / 100d) * 96f / 72f; }
        }

        private void OnDocumentLoaded(object sender, EventArgs e)
        {
            highlighted = null;
            PageNumber = 0;
        }

        private void ShowPage()
        {
            if (HasPages && pageNumber < document.PageCount)
            {
                SizeF size = document.Pages[pageNumber].Size;
                AutoScrollMinSize = new Size((int)(size.Width * Scale) + 2 * Margin, (int)(size.Height * Scale) + 2 * Margin);
            }
            else
            {
                AutoScrollMinSize = Size.Empty;
            }
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!HasPages || pageNumber >= document.PageCount)
                return;
            PDFPage page = document.Pages[pageNumber];
            float x = AutoScrollPosition.X + Margin;
            float y = AutoScrollPosition.Y + Margin;
            page.Content.Draw(e.Graphics, x, y, Scale);
            if (highlighted != null && highlighted.PageNumber == pageNumber)
            {
                using (var brush = new SolidBrush(Color.FromArgb(96, Color.Yellow)))
                    e.Graphics.FillRectangle(brush, PdfPageContent.ToDrawing(highlighted.Bounds, x, y, Scale));
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (WorkMode == UserInteractiveWorkMode.Panning && e.Button == MouseButtons.Left)
            {
                dragging = true;
                dragStart = e.Location;
                dragScroll = ScrollPosition;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
                ScrollPosition = new Point(dragScroll.X - (e.X - dragStart.X), dragScroll.Y - (e.Y - dragStart.Y));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            dragging = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && document != null)
                document.Loaded -= OnDocumentLoaded;
            base.Dispose(disposing);
        }
    }
}
