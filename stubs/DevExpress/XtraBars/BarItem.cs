// Stands for DevExpress XtraBars' BarItem and BarButtonItem (DevExpress.XtraBars.BarItem,
// .BarButtonItem): a command that bars show through links. Each link is a Windows Forms
// ToolStripButton that shows the item's Caption and Glyph as its PaintStyle says, follows later
// changes to them, and raises the item's ItemClick when clicked.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarItem : Component
    {
        private readonly List<ToolStripItem> links = new List<ToolStripItem>();
        private BarManager manager;
        private bool enabled = true;
        private DevExpress.Utils.SuperToolTip superTip;
        private string caption = "";
        private Image glyph;
        private BarItemPaintStyle paintStyle;

        /// <summary>The item's text.</summary>
        public string Caption
        {
            get { return caption; }
            set
            {
                caption = value;
                UpdateLinks();
            }
        }

        /// <summary>The item's image.</summary>
        public Image Glyph
        {
            get { return glyph; }
            set
            {
                glyph = value;
                UpdateLinks();
            }
        }

        /// <summary>Which of caption and glyph the links show.</summary>
        public BarItemPaintStyle PaintStyle
        {
            get { return paintStyle; }
            set
            {
                paintStyle = value;
                UpdateLinks();
            }
        }

        /// <summary>The item's number, unique within its bar manager.</summary>
        public int Id { get; set; }

        public string Name { get; set; }

        /// <summary>The bar manager that owns the item.</summary>
        public BarManager Manager
        {
            get { return manager; }
            internal set
            {
                manager = value;
                OnManagerChanged();
            }
        }

        /// <summary>The larger image (ribbons); the bars show Glyph.</summary>
        public Image LargeGlyph { get; set; }

        /// <summary>The tool tip of the item's links.</summary>
        public DevExpress.Utils.SuperToolTip SuperTip
        {
            get { return superTip; }
            set
            {
                superTip = value;
                UpdateLinks();
            }
        }

        /// <summary>Whether the item's links can be clicked.</summary>
        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                UpdateLinks();
            }
        }

        protected virtual void OnManagerChanged()
        {
        }

        /// <summary>Raised when a link of the item is clicked.</summary>
        public event ItemClickEventHandler ItemClick;

        /// <summary>Raises ItemClick, as a click on one of the item's links does.</summary>
        public void PerformClick()
        {
            OnItemClick(new ItemClickEventArgs(this));
        }

        protected virtual void OnItemClick(ItemClickEventArgs e)
        {
            ItemClickEventHandler handler = ItemClick;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>Makes a new button that shows this item on a bar.</summary>
        internal ToolStripItem CreateLink()
        {
            ToolStripItem link = CreateLinkItem();
            links.Add(link);
            UpdateLink(link);
            return link;
        }

        /// <summary>Makes the tool strip item of one link: a button that raises ItemClick.</summary>
        protected virtual ToolStripItem CreateLinkItem()
        {
            ToolStripButton link = new ToolStripButton();
            link.Click += delegate(object sender, EventArgs e) { PerformClick(); };
            return link;
        }

        /// <summary>The tool strip items of the item's links.</summary>
        protected IEnumerable<ToolStripItem> Links
        {
            get { return links; }
        }

        protected void UpdateLinks()
        {
            foreach (ToolStripItem link in links)
                UpdateLink(link);
        }

        /// <summary>Shows the item's state on one link.</summary>
        protected virtual void UpdateLink(ToolStripItem link)
        {
            link.Text = caption;
            link.ToolTipText = SuperTip != null ? SuperTip.ToString() : caption;
            link.Enabled = enabled;
            link.Image = glyph;
            switch (paintStyle)
            {
                case BarItemPaintStyle.Caption:
                case BarItemPaintStyle.CaptionInMenu:
                    link.DisplayStyle = ToolStripItemDisplayStyle.Text;
                    break;
                case BarItemPaintStyle.CaptionGlyph:
                    link.DisplayStyle = glyph != null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
                    break;
                default:
                    // Standard: the glyph alone, or the caption when there is no glyph.
                    link.DisplayStyle = glyph != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (ToolStripItem link in links)
                    link.Dispose();
                links.Clear();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Stands for BarButtonItem: a bar item shown as a push button.</summary>
    public partial class BarButtonItem : BarItem
    {
    }

    /// <summary>Which of an item's caption and glyph its links show.</summary>
    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionInMenu,
        CaptionGlyph
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>Stands for ItemClickEventArgs: the arguments of an item's ItemClick (the item clicked).</summary>
    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item)
        {
            Item = item;
        }

        public BarItem Item { get; private set; }
    }
}
