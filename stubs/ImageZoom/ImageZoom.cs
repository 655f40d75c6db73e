// Stands for the ImageZoom control (ImageZoom.ImageZoom), a zoomable picture view: a scrollable
// Windows Forms control (ScrollableControl) that shows the loaded image at ZoomFactor percent,
// its pages (the frames of a multi-page TIFF) one below the other, InnerMargin pixels apart and
// each framed by the BorderStyle pen. The mouse wheel zooms about the pointer (QuickZoom; else it
// scrolls), dragging with the left button moves the view (QuickScroll), the R key turns the view
// a quarter clockwise and Shift+R back (QuickRotate), and a right click opens a zoom and print
// menu (MenuEnabled). PrintPage prints a range of pages through a PrintDocument, each page at
// RasterResolution dots per inch, made smaller where it does not fit the printed page.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ImageZoom
{
    public class ImageZoom : ScrollableControl
    {
        private const float MinZoom = 1f;
        private const float MaxZoom = 3200f;
        private const float ZoomStep = 1.25f;

        private Image image;
        private readonly List<Image> pages = new List<Image>();
        private bool pagesAreCopies;
        private float zoomFactor = 100f;
        private int innerMargin = 8;
        private int quarterTurns;
        private Pen borderStyle = Pens.Black;
        private InterpolationMode interpolationMode = InterpolationMode.Bilinear;
        private bool menuEnabled;
        private Point dragStart;
        private Point dragScroll;
        private bool dragging;

        public ImageZoom()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
                ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            AutoScroll = true;
            TabStop = true;
            QuickZoom = true;
            QuickScroll = true;
            RasterResolution = 96;
            MenuEnabled = true;
        }

        #region Properties

        /// <summary>The shown image; setting it loads it as LoadImage does.</summary>
        public Image Image
        {
            get { return image; }
            set { LoadImage(value); }
        }

        /// <summary>The number of pages of the shown image (1 for a plain picture, 0 for none).</summary>
        public int PageCount
        {
            get { return pages.Count; }
        }

        /// <summary>The zoom in percent: 100 shows one image pixel per screen pixel.</summary>
        public float ZoomFactor
        {
            get { return zoomFactor; }
            set
            {
                zoomFactor = Math.Max(MinZoom, Math.Min(MaxZoom, value));
                UpdateScrollSize();
                Invalidate();
            }
        }

        /// <summary>The space in pixels around and between the pages.</summary>
        public int InnerMargin
        {
            get { return innerMargin; }
            set
            {
                innerMargin = value;
                UpdateScrollSize();
                Invalidate();
            }
        }

        /// <summary>The pen that frames each page.</summary>
        public Pen BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                Invalidate();
            }
        }

        /// <summary>How the pages are scaled when drawn.</summary>
        public InterpolationMode InterpolationMode
        {
            get { return interpolationMode; }
            set
            {
                interpolationMode = value;
                Invalidate();
            }
        }

        /// <summary>Whether a right click opens the zoom and print menu.</summary>
        public bool MenuEnabled
        {
            get { return menuEnabled; }
            set
            {
                menuEnabled = value;
                if (ContextMenuStrip != null)
                    ContextMenuStrip.Dispose();
                ContextMenuStrip = value ? CreateMenu() : null;
            }
        }

        /// <summary>Whether the R key (Shift+R) turns the view a quarter clockwise (back).</summary>
        public bool QuickRotate { get; set; }

        /// <summary>Whether dragging with the left button moves the view.</summary>
        public bool QuickScroll { get; set; }

        /// <summary>Whether the mouse wheel zooms (else it scrolls).</summary>
        public bool QuickZoom { get; set; }

        /// <summary>The dots per inch at which pages are printed.</summary>
        public int RasterResolution { get; set; }

        #endregion

        #region Loading and zoom

        /// <summary>
        /// Shows image (its pages, for a multi-page image) at the current zoom, from its start and
        /// not turned.
        /// </summary>
        public void LoadImage(Image image)
        {
            ClearPages();
            this.image = image;
            if (image != null)
            {
                int count = HasPages(image) ? image.GetFrameCount(FrameDimension.Page) : 1;
                if (count > 1)
                {
                    // Each frame is copied, so drawing one page never switches the image's active frame.
                    for (int i = 0; i < count; i++)
                    {
                        image.SelectActiveFrame(FrameDimension.Page, i);
                        pages.Add(new Bitmap(image));
                    }
                    image.SelectActiveFrame(FrameDimension.Page, 0);
                    pagesAreCopies = true;
                }
                else
                {
                    pages.Add(image);
                }
            }
            quarterTurns = 0;
            UpdateScrollSize();
            AutoScrollPosition = Point.Empty;
            Invalidate();
        }

        /// <summary>Zooms so that the largest page fits the view whole.</summary>
        public void ZoomFit()
        {
            if (pages.Count == 0)
                return;
            SizeF largest = SizeF.Empty;
            for (int i = 0; i < pages.Count; i++)
            {
                SizeF size = PageSize(i);
                largest = new SizeF(Math.Max(largest.Width, size.Width), Math.Max(largest.Height, size.Height));
            }
            ZoomFactor = FitZoom(largest);
            AutoScrollPosition = Point.Empty;
        }

        /// <summary>Zooms so that the page in the middle of the view fits the view whole, and shows it.</summary>
        public void ZoomToCurrentPage()
        {
            if (pages.Count == 0)
                return;
            int page = CurrentPage;
            ZoomFactor = FitZoom(PageSize(page));
            Rectangle bounds = PageBounds(page);
            AutoScrollPosition = new Point(0, bounds.Top - innerMargin);
        }

        /// <summary>The page whose area lies in the middle of the view (or the nearest one below it).</summary>
        public int CurrentPage
        {
            get
            {
                int middle = ClientSize.Height / 2 - ContentOrigin().Y;
                for (int i = 0; i < pages.Count; i++)
                {
                    if (PageBounds(i).Bottom + innerMargin >= middle)
                        return i;
                }
                return Math.Max(0, pages.Count - 1);
            }
        }

        /// <summary>Multiplies the zoom by factor, keeping the picture point under clientPoint in place.</summary>
        private void ZoomAbout(float factor, Point clientPoint)
        {
            Point origin = ContentOrigin();
            float scale = zoomFactor;
            PointF content = new PointF((clientPoint.X - origin.X) / scale, (clientPoint.Y - origin.Y) / scale);
            ZoomFactor = zoomFactor * factor;
            Point newOrigin = ContentOrigin();
            // Scroll so that the same content point lands under clientPoint again.
            int scrollX = (int)Math.Round(content.X * zoomFactor + newOrigin.X - AutoScrollPosition.X - clientPoint.X);
            int scrollY = (int)Math.Round(content.Y * zoomFactor + newOrigin.Y - AutoScrollPosition.Y - clientPoint.Y);
            AutoScrollPosition = new Point(Math.Max(0, scrollX), Math.Max(0, scrollY));
        }

        private float FitZoom(SizeF pageSize)
        {
            // The view's whole client area, as it will be once the scroll bars are gone.
            int width = ClientSize.Width + (VScroll ? SystemInformation.VerticalScrollBarWidth : 0) - 2 * innerMargin;
            int height = ClientSize.Height + (HScroll ? SystemInformation.HorizontalScrollBarHeight : 0) - 2 * innerMargin;
            float zoom = Math.Min(Math.Max(1, width) / pageSize.Width, Math.Max(1, height) / pageSize.Height) * 100f;
            return zoom;
        }

        #endregion

        #region Layout

        private static bool HasPages(Image image)
        {
            foreach (Guid dimension in image.FrameDimensionsList)
            {
                if (dimension == FrameDimension.Page.Guid)
                    return true;
            }
            return false;
        }

        private void ClearPages()
        {
            if (pagesAreCopies)
            {
                foreach (Image page in pages)
                    page.Dispose();
            }
            pages.Clear();
            pagesAreCopies = false;
        }

        /// <summary>The size of page i in image pixels, as turned in the view.</summary>
        private SizeF PageSize(int i)
        {
            Image page = pages[i];
            return quarterTurns % 2 == 0 ? new SizeF(page.Width, page.Height) : new SizeF(page.Height, page.Width);
        }

        private Size ContentSize()
        {
            float width = 0;
            float height = innerMargin;
            for (int i = 0; i < pages.Count; i++)
            {
                SizeF size = PageSize(i);
                width = Math.Max(width, size.Width * zoomFactor / 100f);
                height += (float)Math.Ceiling(size.Height * zoomFactor / 100f) + innerMargin;
            }
            return new Size((int)Math.Ceiling(width) + 2 * innerMargin, (int)Math.Ceiling(height));
        }

        /// <summary>Page i's place in the content, in zoomed pixels; pages are centred across.</summary>
        private Rectangle PageBounds(int i)
        {
            int contentWidth = ContentSize().Width;
            int top = innerMargin;
            for (int j = 0; j < i; j++)
                top += (int)Math.Ceiling(PageSize(j).Height * zoomFactor / 100f) + innerMargin;
            SizeF size = PageSize(i);
            int width = (int)Math.Ceiling(size.Width * zoomFactor / 100f);
            int height = (int)Math.Ceiling(size.Height * zoomFactor / 100f);
            return new Rectangle((contentWidth - width) / 2, top, width, height);
        }

        /// <summary>Where the content's corner lies in client coordinates: scrolled, or centred when smaller than the view.</summary>
        private Point ContentOrigin()
        {
            Size content = ContentSize();
            int x = content.Width < ClientSize.Width ? (ClientSize.Width - content.Width) / 2 : AutoScrollPosition.X;
            int y = content.Height < ClientSize.Height ? (ClientSize.Height - content.Height) / 2 : AutoScrollPosition.Y;
            return new Point(x, y);
        }

        private void UpdateScrollSize()
        {
            AutoScrollMinSize = ContentSize();
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Point origin = ContentOrigin();
            e.Graphics.InterpolationMode = interpolationMode;
            e.Graphics.PixelOffsetMode = PixelOffsetMode.Half;
            for (int i = 0; i < pages.Count; i++)
            {
                Rectangle bounds = PageBounds(i);
                bounds.Offset(origin);
                if (!bounds.IntersectsWith(e.ClipRectangle))
                    continue;
                DrawPage(e.Graphics, i, bounds);
                e.Graphics.DrawRectangle(borderStyle, bounds.X - 1, bounds.Y - 1, bounds.Width + 1, bounds.Height + 1);
            }
        }

        /// <summary>Draws page i, turned as the view is, into bounds (the turned page's rectangle).</summary>
        private void DrawPage(Graphics g, int i, RectangleF bounds)
        {
            GraphicsState state = g.Save();
            g.TranslateTransform(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);
            g.RotateTransform(90 * quarterTurns);
            SizeF size = quarterTurns % 2 == 0 ? bounds.Size : new SizeF(bounds.Height, bounds.Width);
            g.DrawImage(pages[i], -size.Width / 2, -size.Height / 2, size.Width, size.Height);
            g.Restore(state);
        }

        #endregion

        #region Mouse, keys and menu

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (!QuickZoom)
            {
                base.OnMouseWheel(e);
                return;
            }
            // Any turn counts as one step, so small injected wheel amounts zoom as a notch does.
            if (e.Delta > 0)
                ZoomAbout(ZoomStep, e.Location);
            else if (e.Delta < 0)
                ZoomAbout(1 / ZoomStep, e.Location);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            if (QuickScroll && e.Button == MouseButtons.Left)
            {
                dragging = true;
                dragStart = e.Location;
                dragScroll = new Point(-AutoScrollPosition.X, -AutoScrollPosition.Y);
                Cursor = Cursors.Hand;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragging)
            {
                AutoScrollPosition = new Point(dragScroll.X - (e.X - dragStart.X), dragScroll.Y - (e.Y - dragStart.Y));
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragging)
            {
                dragging = false;
                Cursor = Cursors.Default;
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (QuickRotate && e.KeyCode == Keys.R && !e.Control && !e.Alt)
            {
                quarterTurns = (quarterTurns + (e.Shift ? 3 : 1)) % 4;
                UpdateScrollSize();
                Invalidate();
                e.Handled = true;
            }
        }

        protected override void OnScroll(ScrollEventArgs se)
        {
            base.OnScroll(se);
            Invalidate();
        }

        private ContextMenuStrip CreateMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            menu.Items.Add("Zoom in", null, delegate { ZoomAbout(ZoomStep, Center()); });
            menu.Items.Add("Zoom out", null, delegate { ZoomAbout(1 / ZoomStep, Center()); });
            menu.Items.Add("Actual size", null, delegate { ZoomAbout(100f / zoomFactor, Center()); });
            menu.Items.Add("Fit", null, delegate { ZoomFit(); });
            menu.Items.Add(new ToolStripSeparator());
            menu.Items.Add("Print...", null, delegate { PrintPage(0, PageCount - 1, true); });
            return menu;
        }

        private Point Center()
        {
            return new Point(ClientSize.Width / 2, ClientSize.Height / 2);
        }

        #endregion

        #region Printing

        /// <summary>
        /// Prints pages fromPage to toPage (0-based, inclusive), each on its own sheet. With
        /// showDialog the print dialog comes first, offering that range; its choice decides.
        /// </summary>
        public void PrintPage(int fromPage, int toPage, bool showDialog)
        {
            if (pages.Count == 0)
                return;
            using (PrintDocument document = new PrintDocument())
            {
                PrinterSettings settings = document.PrinterSettings;
                settings.MinimumPage = 1;
                settings.MaximumPage = pages.Count;
                settings.FromPage = Math.Max(0, fromPage) + 1;
                settings.ToPage = Math.Min(pages.Count - 1, toPage) + 1;
                settings.PrintRange = settings.FromPage == 1 && settings.ToPage == pages.Count ? PrintRange.AllPages : PrintRange.SomePages;

                if (showDialog)
                {
                    using (PrintDialog dialog = new PrintDialog())
                    {
                        dialog.Document = document;
                        dialog.AllowSomePages = true;
                        dialog.UseEXDialog = true;
                        if (dialog.ShowDialog(this) != DialogResult.OK)
                            return;
                    }
                }

                int first = settings.PrintRange == PrintRange.SomePages ? settings.FromPage - 1 : 0;
                int last = settings.PrintRange == PrintRange.SomePages ? settings.ToPage - 1 : pages.Count - 1;
                int next = first;
                document.PrintPage += delegate(object sender, PrintPageEventArgs e)
                {
                    PrintOnePage(e.Graphics, next, e.MarginBounds);
                    next++;
                    e.HasMorePages = next <= last;
                };
                document.Print();
            }
        }

        /// <summary>
        /// Draws page i on a sheet (in hundredths of an inch): RasterResolution pixels to the inch,
        /// made smaller to fit the margins, at their top and centred across.
        /// </summary>
        private void PrintOnePage(Graphics g, int i, Rectangle margins)
        {
            SizeF size = PageSize(i);
            float width = size.Width * 100f / RasterResolution;
            float height = size.Height * 100f / RasterResolution;
            float scale = Math.Min(1f, Math.Min(margins.Width / width, margins.Height / height));
            width *= scale;
            height *= scale;
            g.InterpolationMode = interpolationMode;
            DrawPage(g, i, new RectangleF(margins.X + (margins.Width - width) / 2, margins.Y, width, height));
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                ClearPages();
            base.Dispose(disposing);
        }
    }
}
