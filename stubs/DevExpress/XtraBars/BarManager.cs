// Stands for DevExpress XtraBars' BarManager (DevExpress.XtraBars.BarManager): the component that
// owns a form's bars, their items and the four dock controls along the form's edges. At the end of
// its initialization (ISupportInitialize.EndInit) it docks each bar into the dock control of the
// bar's side, or into the form itself when that side has none. The stand-in offers no
// customization of the bars, so the Allow* settings are only kept.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    public class BarManager : DevExpress.XtraEditors.Container.ComponentEditorContainer, ISupportInitialize
    {
        private readonly BarCollection bars;
        private readonly BarItemCollection items;
        private readonly Collection<BarDockControl> dockControls = new Collection<BarDockControl>();
        private int initLevel;

        public BarManager()
        {
            bars = new BarCollection(this);
            items = new BarItemCollection(this);
        }

        public BarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        private readonly BarAndDockingController controller = new BarAndDockingController();

        public bool AllowCustomization { get; set; }

        /// <summary>The controller that holds the bars' look and feel.</summary>
        public BarAndDockingController GetController()
        {
            return controller;
        }

        public bool AllowQuickCustomization { get; set; }

        /// <summary>The bars (tool strips) of the form.</summary>
        public BarCollection Bars
        {
            get { return bars; }
        }

        /// <summary>The items the bars show.</summary>
        public BarItemCollection Items
        {
            get { return items; }
        }

        /// <summary>The dock controls (top, bottom, left, right) that hold the bars.</summary>
        public Collection<BarDockControl> DockControls
        {
            get { return dockControls; }
        }

        /// <summary>The control whose edges the bars dock to.</summary>
        public Control Form { get; set; }

        /// <summary>One more than the largest Id given to an item so far.</summary>
        public int MaxItemId { get; set; }

        public void BeginInit()
        {
            initLevel++;
        }

        public void EndInit()
        {
            if (--initLevel == 0)
                DockBars();
        }

        /// <summary>Puts each docked bar into the dock control of its side, in DockRow, DockCol order.</summary>
        private void DockBars()
        {
            Bar[] ordered = new Bar[bars.Count];
            bars.CopyTo(ordered, 0);
            System.Array.Sort(ordered, delegate(Bar a, Bar b)
            {
                int byRow = a.DockRow.CompareTo(b.DockRow);
                return byRow != 0 ? byRow : a.DockCol.CompareTo(b.DockCol);
            });

            foreach (Bar bar in ordered)
            {
                DockStyle side = ToDockStyle(bar.DockStyle);
                if (side == DockStyle.None)
                    continue;
                BarDockControl dockControl = FindDockControl(side);
                Control host = dockControl != null ? (Control)dockControl : Form;
                if (host == null)
                    continue;
                bar.PlaceIn(host, side);
            }

            foreach (BarDockControl dockControl in dockControls)
                dockControl.FitToBars();
        }

        private BarDockControl FindDockControl(DockStyle side)
        {
            foreach (BarDockControl dockControl in dockControls)
            {
                if (dockControl.Dock == side)
                    return dockControl;
            }
            return null;
        }

        internal static DockStyle ToDockStyle(BarDockStyle style)
        {
            switch (style)
            {
                case BarDockStyle.Top:
                    return DockStyle.Top;
                case BarDockStyle.Bottom:
                    return DockStyle.Bottom;
                case BarDockStyle.Left:
                    return DockStyle.Left;
                case BarDockStyle.Right:
                    return DockStyle.Right;
                default:
                    return DockStyle.None;
            }
        }
    }

    /// <summary>Stands for Bars: a bar manager's bars.</summary>
    public class BarCollection : Collection<Bar>
    {
        private readonly BarManager manager;

        public BarCollection(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
                Add(bar);
        }

        protected override void InsertItem(int index, Bar item)
        {
            item.Manager = manager;
            base.InsertItem(index, item);
        }
    }

    /// <summary>Stands for BarItems: a bar manager's items.</summary>
    public class BarItemCollection : Collection<BarItem>
    {
        private readonly BarManager manager;

        public BarItemCollection(BarManager manager)
        {
            this.manager = manager;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
                Add(item);
        }

        protected override void InsertItem(int index, BarItem item)
        {
            item.Manager = manager;
            base.InsertItem(index, item);
        }
    }
}
