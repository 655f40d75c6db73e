// Stands for DevExpress XtraTab's XtraTabControl and XtraTabPage (DevExpress.XtraTab): a tab
// control whose pages are XtraTabPages, with the headers at HeaderLocation, here the Windows Forms
// TabControl and TabPage. SelectedPageChanging is raised before another page is shown (from the
// TabControl's Selecting), with the page about to be shown; Cancel keeps the current one.
// BeginUpdate/EndUpdate and the initialization hold back the layout.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection pages;
        private TabHeaderLocation headerLocation = TabHeaderLocation.Top;

        public XtraTabControl()
        {
            pages = new XtraTabPageCollection(this);
        }

        /// <summary>Raised before another page is selected.</summary>
        public event TabPageChangingEventHandler SelectedPageChanging;

        /// <summary>The pages of the control.</summary>
        public new XtraTabPageCollection TabPages
        {
            get { return pages; }
        }

        /// <summary>The page shown.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return (XtraTabPage)SelectedTab; }
            set { SelectedTab = value; }
        }

        /// <summary>The side of the page headers.</summary>
        public TabHeaderLocation HeaderLocation
        {
            get { return headerLocation; }
            set
            {
                headerLocation = value;
                switch (value)
                {
                    case TabHeaderLocation.Bottom: Alignment = TabAlignment.Bottom; break;
                    case TabHeaderLocation.Left: Alignment = TabAlignment.Left; break;
                    case TabHeaderLocation.Right: Alignment = TabAlignment.Right; break;
                    default: Alignment = TabAlignment.Top; break;
                }
            }
        }

        /// <summary>False hides the page headers: the pages are then switched by code only.</summary>
        public DevExpress.Utils.DefaultBoolean ShowTabHeader
        {
            get { return showTabHeader; }
            set
            {
                showTabHeader = value;
                if (value == DevExpress.Utils.DefaultBoolean.False)
                {
                    Appearance = TabAppearance.FlatButtons;
                    ItemSize = new System.Drawing.Size(0, 1);
                    SizeMode = TabSizeMode.Fixed;
                }
            }
        }

        private DevExpress.Utils.DefaultBoolean showTabHeader = DevExpress.Utils.DefaultBoolean.Default;

        public void BeginUpdate()
        {
            SuspendLayout();
        }

        public void EndUpdate()
        {
            ResumeLayout(true);
        }

        public void BeginInit()
        {
            SuspendLayout();
        }

        public void EndInit()
        {
            ResumeLayout(true);
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            TabPageChangingEventHandler handler = SelectedPageChanging;
            if (handler != null && !e.Cancel)
            {
                TabPageChangingEventArgs args = new TabPageChangingEventArgs(SelectedTabPage, (XtraTabPage)e.TabPage);
                handler(this, args);
                e.Cancel = args.Cancel;
            }
        }
    }

    public class XtraTabPage : TabPage
    {
    }

    /// <summary>Stands for XtraTabPageCollection: the pages of an XtraTabControl.</summary>
    public class XtraTabPageCollection
    {
        private readonly XtraTabControl control;

        internal XtraTabPageCollection(XtraTabControl control)
        {
            this.control = control;
        }

        public XtraTabPage this[int index]
        {
            get { return (XtraTabPage)((TabControl)control).TabPages[index]; }
        }

        public int Count
        {
            get { return ((TabControl)control).TabPages.Count; }
        }

        public void Add(XtraTabPage page)
        {
            ((TabControl)control).TabPages.Add(page);
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
                Add(page);
        }
    }

    /// <summary>Where the page headers stand.</summary>
    public enum TabHeaderLocation
    {
        Top,
        Bottom,
        Left,
        Right
    }

    /// <summary>Stands for TabPageChangingEventArgs: the page shown and the one about to be shown.</summary>
    public class TabPageChangingEventArgs : CancelEventArgs
    {
        private readonly XtraTabPage prevPage;
        private readonly XtraTabPage page;

        public TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            this.prevPage = prevPage;
            this.page = page;
        }

        public XtraTabPage PrevPage
        {
            get { return prevPage; }
        }

        public XtraTabPage Page
        {
            get { return page; }
        }
    }

    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);
}
