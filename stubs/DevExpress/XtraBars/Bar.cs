// Stands for DevExpress XtraBars' Bar (DevExpress.XtraBars.Bar) and its OptionsBar (BarOptions): a
// tool bar that shows links to bar items, here the Windows Forms ToolStrip. Each LinkPersistInfo
// added puts one button for its item on the strip; the bar manager docks the strip on the side
// its DockStyle names. The stand-in has no floating bars and no close or customize buttons, so
// DisableClose, DisableCustomization and AllowQuickCustomization are only kept; each bar takes a
// whole row of its dock.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class Bar : ToolStrip
    {
        private readonly LinkPersistInfoCollection linksPersistInfo;
        private readonly BarOptions optionsBar;

        public Bar()
        {
            linksPersistInfo = new LinkPersistInfoCollection(this);
            optionsBar = new BarOptions(this);
            GripStyle = ToolStripGripStyle.Visible;
        }

        /// <summary>The bar's name.</summary>
        public string BarName { get; set; }

        /// <summary>The bar's place among the bars of its dock: its row, and its order within the row.</summary>
        public int DockRow { get; set; }

        public int DockCol { get; set; }

        /// <summary>The side of the form the bar docks to.</summary>
        public BarDockStyle DockStyle { get; set; }

        /// <summary>The links to the items the bar shows, in order.</summary>
        public LinkPersistInfoCollection LinksPersistInfo
        {
            get { return linksPersistInfo; }
        }

        public BarOptions OptionsBar
        {
            get { return optionsBar; }
        }

        /// <summary>The bar manager that owns the bar.</summary>
        public BarManager Manager { get; internal set; }

        internal void InsertLink(int index, LinkPersistInfo link)
        {
            // A link that begins a group has a separator before it.
            int position = ItemIndexOfLink(index);
            if (link.BeginGroup && index > 0)
                Items.Insert(position++, new ToolStripSeparator());
            Items.Insert(position, link.Item.CreateLink());
        }

        /// <summary>The index among the strip's items of the link at index, past the separators before it.</summary>
        private int ItemIndexOfLink(int index)
        {
            int separators = 0;
            for (int i = 0; i < index && i < linksPersistInfo.Count; i++)
                if (linksPersistInfo[i].BeginGroup && i > 0)
                    separators++;
            return Math.Min(Items.Count, index + separators);
        }

        /// <summary>Docks the bar in host on the given side, with the strip turned to fit it.</summary>
        internal void PlaceIn(Control host, System.Windows.Forms.DockStyle side)
        {
            bool vertical = side == System.Windows.Forms.DockStyle.Left || side == System.Windows.Forms.DockStyle.Right;
            if (!optionsBar.MultiLine)
                LayoutStyle = vertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            Dock = vertical ? System.Windows.Forms.DockStyle.Left : System.Windows.Forms.DockStyle.Top;
            host.Controls.Add(this);
            // Docked controls lay out from the last added inwards: in a dock control later bars go
            // to the front, so the first row stays at the edge; docked into the form itself the
            // bar stays last, outside the form's other docked controls.
            if (host is BarDockControl)
                host.Controls.SetChildIndex(this, 0);
        }
    }

    /// <summary>Stands for BarOptions: how a bar looks and behaves.</summary>
    public class BarOptions
    {
        private readonly Bar owner;
        private bool multiLine;

        public BarOptions(Bar owner)
        {
            this.owner = owner;
        }

        public bool AllowQuickCustomization { get; set; }

        public bool DisableClose { get; set; }

        public bool DisableCustomization { get; set; }

        /// <summary>Whether the bar shows its drag grip.</summary>
        public bool DrawDragBorder
        {
            get { return owner.GripStyle == ToolStripGripStyle.Visible; }
            set { owner.GripStyle = value ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden; }
        }

        /// <summary>Whether the buttons wrap onto more lines when the bar is too short for them.</summary>
        public bool MultiLine
        {
            get { return multiLine; }
            set
            {
                multiLine = value;
                owner.LayoutStyle = value ? ToolStripLayoutStyle.Flow : ToolStripLayoutStyle.StackWithOverflow;
            }
        }

        /// <summary>Whether the bar takes the whole row of its dock (here each bar always does).</summary>
        public bool UseWholeRow { get; set; }
    }

    /// <summary>Stands for LinkPersistInfo: one link from a bar to an item.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item)
        {
            Item = item;
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
        }

        /// <summary>Whether a separator comes before the link.</summary>
        public bool BeginGroup { get; private set; }

        public BarItem Item { get; private set; }
    }

    /// <summary>Stands for LinksInfo: a bar's links, each shown as a button on the bar.</summary>
    public class LinkPersistInfoCollection : Collection<LinkPersistInfo>
    {
        private readonly Action<int, LinkPersistInfo> insertLink;

        public LinkPersistInfoCollection(Bar bar)
        {
            insertLink = bar.InsertLink;
        }

        /// <summary>Links whose owner (a sub item) shows each inserted link through insertLink.</summary>
        internal LinkPersistInfoCollection(Action<int, LinkPersistInfo> insertLink)
        {
            this.insertLink = insertLink;
        }

        public void AddRange(LinkPersistInfo[] links)
        {
            foreach (LinkPersistInfo link in links)
                Add(link);
        }

        protected override void InsertItem(int index, LinkPersistInfo item)
        {
            base.InsertItem(index, item);
            insertLink(index, item);
        }
    }

    /// <summary>The side of the form a bar docks to.</summary>
    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Standalone
    }
}
