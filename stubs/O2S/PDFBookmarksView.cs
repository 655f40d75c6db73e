// Stands for O2S PDFView4NET's PDFBookmarksView (O2S.Components.PDFView4NET): a tree of the outline
// (bookmarks) of its Document; choosing a bookmark shows its page in the PageView.
using System;
using System.Windows.Forms;

namespace O2S.Components.PDFView4NET
{
    public class PDFBookmarksView : TreeView
    {
        private PDFDocument document;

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
                FillTree();
            }
        }

        public PDFPageView PageView { get; set; }

        private void OnDocumentLoaded(object sender, EventArgs e)
        {
            FillTree();
        }

        private void FillTree()
        {
            BeginUpdate();
            Nodes.Clear();
            if (document != null)
                AddBookmarks(Nodes, document.Bookmarks);
            EndUpdate();
        }

        private static void AddBookmarks(TreeNodeCollection nodes, PDFBookmarkCollection bookmarks)
        {
            foreach (PDFBookmark bookmark in bookmarks)
            {
                TreeNode node = nodes.Add(bookmark.Title);
                node.Tag = bookmark;
                AddBookmarks(node.Nodes, bookmark.Bookmarks);
            }
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            PDFBookmark bookmark = e.Node.Tag as PDFBookmark;
            if (PageView != null && bookmark != null && bookmark.PageIndex >= 0)
                PageView.PageNumber = bookmark.PageIndex;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && document != null)
                document.Loaded -= OnDocumentLoaded;
            base.Dispose(disposing);
        }
    }
}
