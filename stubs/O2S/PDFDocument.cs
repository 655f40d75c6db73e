// Stands for O2S PDFView4NET's PDFDocument (O2S.Components.PDFView4NET): the PDF that the page view
// and the bookmarks view show. Setting FilePath loads the file with PdfPig: its pages (size, text,
// text search) and its outline (bookmarks); the views attached to the document then show it.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using O2S.Components.PDFView4NET.Text;
using UglyToad.PdfPig;
using UglyToad.PdfPig.Outline;

namespace O2S.Components.PDFView4NET
{
    public enum PDFPageLayout
    {
        SinglePage
    }

    public enum PDFPageMode
    {
        UseNone
    }

    public class PDFDocument : Component
    {
        private string filePath;
        private PdfDocument document;
        private readonly PDFPageCollection pages = new PDFPageCollection();
        private readonly PDFBookmarkCollection bookmarks = new PDFBookmarkCollection();

        /// <summary>
        /// Raised when a file has been loaded (the views attached to the document follow it).
        /// </summary>
        internal event EventHandler Loaded;

        /// <summary>
        /// The document's XMP metadata.
        /// </summary>
        public string Metadata { get; set; }

        public PDFPageLayout PageLayout { get; set; }

        public PDFPageMode PageMode { get; set; }

        public string FilePath
        {
            get { return filePath; }
            set
            {
                Close();
                filePath = value;
                document = PdfDocument.Open(File.ReadAllBytes(value));
                for (int i = 0; i < document.NumberOfPages; i++)
                    pages.Add(new PDFPage(this, i));
                Bookmarks loaded;
                if (document.TryGetBookmarks(out loaded))
                {
                    foreach (BookmarkNode node in loaded.Roots)
                        bookmarks.Add(new PDFBookmark(node));
                }
                if (Loaded != null)
                    Loaded(this, EventArgs.Empty);
            }
        }

        public int PageCount
        {
            get { return pages.Count; }
        }

        public PDFPageCollection Pages
        {
            get { return pages; }
        }

        public PDFBookmarkCollection Bookmarks
        {
            get { return bookmarks; }
        }

        internal PdfPageContent ReadPage(int index)
        {
            return PdfPageContent.Read(document.GetPage(index + 1));
        }

        private void Close()
        {
            pages.Clear();
            bookmarks.Clear();
            if (document != null)
            {
                document.Dispose();
                document = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }
    }

    public class PDFPageCollection : Collection<PDFPage>
    {
    }

    /// <summary>
    /// One page of a PDFDocument; its text is read when first needed.
    /// </summary>
    public class PDFPage
    {
        private readonly PDFDocument document;
        private PdfPageContent content;

        internal PDFPage(PDFDocument document, int index)
        {
            this.document = document;
            Index = index;
        }

        /// <summary>
        /// The page's place in the document, from 0.
        /// </summary>
        public int Index { get; private set; }

        /// <summary>
        /// The page's size in points.
        /// </summary>
        public SizeF Size
        {
            get { return Content.Size; }
        }

        internal PdfPageContent Content
        {
            get
            {
                if (content == null)
                    content = document.ReadPage(Index);
                return content;
            }
        }

        /// <summary>
        /// Every occurrence of the text on the page (case-insensitive), in reading order.
        /// </summary>
        public PDFSearchTextResultCollection SearchText(string text)
        {
            var results = new PDFSearchTextResultCollection();
            foreach (RectangleF bounds in Content.Find(text))
                results.Add(new PDFSearchTextResult(Index, text, bounds));
            return results;
        }
    }

    public class PDFBookmarkCollection : Collection<PDFBookmark>
    {
    }

    /// <summary>
    /// An entry of the document's outline: its title, the page it leads to (-1 for none) and its children.
    /// </summary>
    public class PDFBookmark
    {
        private readonly PDFBookmarkCollection bookmarks = new PDFBookmarkCollection();

        internal PDFBookmark(BookmarkNode node)
        {
            Title = node.Title;
            DocumentBookmarkNode target = node as DocumentBookmarkNode;
            PageIndex = target != null ? target.PageNumber - 1 : -1;
            foreach (BookmarkNode child in node.Children)
                bookmarks.Add(new PDFBookmark(child));
        }

        public string Title { get; private set; }

        public int PageIndex { get; private set; }

        public PDFBookmarkCollection Bookmarks
        {
            get { return bookmarks; }
        }
    }
}
