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
        private readonly List<ToolStripButton> links = new List<ToolStripButton>();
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
        public BarManager Manager { get; internal set; }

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
        internal ToolStripButton CreateLink()
        {
            ToolStripButton link = new ToolStripButton();
            link.Click += delegate(object sender, EventArgs e) { PerformClick(); };
            links.Add(link);
            UpdateLink(link);
            return link;
        }

        private void UpdateLinks()
        {
            foreach (ToolStripButton link in links)
                UpdateLink(link);
        }

        private void UpdateLink(ToolStripButton link)
        {
            link.Text = caption;
            link.ToolTipText = caption;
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
                foreach (ToolStripButton link in links)
                    link.Dispose();
                links.Clear();
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Stands for BarButtonItem: a bar item shown as a push button.</summary>
    public class BarButtonItem : BarItem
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
