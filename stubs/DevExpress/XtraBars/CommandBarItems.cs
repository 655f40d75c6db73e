// Stands for the DevExpress XtraBars pieces the rich edit bar items stand on: BarButtonItem's button
// styles (a check button, a drop-down button that opens a PopupControl), BarSubItem (a drop-down
// menu of other items), BarEditItem (an editor on the bar, here a ToolStripComboBox filled from its
// RepositoryItem), the popup containers (PopupControl, PopupControlContainer,
// PopupContainerBarControl, MouseInfoArgs), BarAndDockingController, the command-based items and
// controller of DevExpress.XtraBars.Commands (CommandBarController, CommandBasedBarEditItem<T>,
// CommandBasedBarItemBuilder) and the ribbon types they name (a form here has no ribbon).
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    public enum BarButtonStyle
    {
        Default,
        Check,
        DropDown
    }

    /// <summary>A push button, a check button (Down) or a drop-down button with a popup.</summary>
    public partial class BarButtonItem
    {
        private bool down;

        public virtual BarButtonStyle ButtonStyle { get; set; }

        /// <summary>The popup a drop-down button opens.</summary>
        public virtual PopupControl DropDownControl { get; set; }

        /// <summary>Whether a check button shows pressed.</summary>
        public bool Down
        {
            get { return down; }
            set
            {
                down = value;
                UpdateLinks();
            }
        }

        protected override ToolStripItem CreateLinkItem()
        {
            if (ButtonStyle != BarButtonStyle.DropDown || DropDownControl == null)
                return base.CreateLinkItem();
            // The button part runs the item, the arrow opens the popup.
            ToolStripSplitButton link = new ToolStripSplitButton();
            link.ButtonClick += delegate { PerformClick(); };
            ToolStripDropDown dropDown = new ToolStripDropDown();
            dropDown.Items.Add(new ToolStripControlHost(DropDownControl) { AutoSize = false, Size = DropDownControl.Size });
            link.DropDown = dropDown;
            return link;
        }

        protected override void UpdateLink(ToolStripItem link)
        {
            base.UpdateLink(link);
            ToolStripButton button = link as ToolStripButton;
            if (button != null)
                button.Checked = ButtonStyle == BarButtonStyle.Check && down;
        }
    }

    /// <summary>Stands for BarSubItem: a drop-down menu of the items its links name.</summary>
    public class BarSubItem : BarItem
    {
        private readonly LinkPersistInfoCollection linksPersistInfo;

        public BarSubItem()
        {
            linksPersistInfo = new LinkPersistInfoCollection(delegate { });
        }

        public LinkPersistInfoCollection LinksPersistInfo
        {
            get { return linksPersistInfo; }
        }

        public void AddItem(BarItem item)
        {
            linksPersistInfo.Add(new LinkPersistInfo(item));
        }

        protected override ToolStripItem CreateLinkItem()
        {
            ToolStripDropDownButton link = new ToolStripDropDownButton();
            link.DropDownItems.Add(new ToolStripSeparator());
            // The menu is made again at each opening, from the links the item has then.
            link.DropDownOpening += delegate
            {
                link.DropDownItems.Clear();
                foreach (LinkPersistInfo info in linksPersistInfo)
                {
                    ToolStripItem sub = info.Item.CreateLink();
                    sub.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    link.DropDownItems.Add(sub);
                }
            };
            return link;
        }
    }

    /// <summary>Stands for BarEditItem: an editor on the bar (its Edit), here a combo box of the edit's values.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        private int width = 100;
        private bool settingValue;

        public RepositoryItem Edit { get; set; }

        public virtual int Width
        {
            get { return width; }
            set { width = value; }
        }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value))
                    return;
                editValue = value;
                settingValue = true;
                UpdateLinks();
                settingValue = false;
                OnEditValueChanged();
            }
        }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged()
        {
            EventHandler handler = EditValueChanged;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        /// <summary>Shows a value without raising EditValueChanged (the item showing the selection's state).</summary>
        protected void ShowEditValue(object value)
        {
            editValue = value;
            settingValue = true;
            UpdateLinks();
            settingValue = false;
        }

        protected override ToolStripItem CreateLinkItem()
        {
            ToolStripComboBox link = new ToolStripComboBox();
            link.AutoSize = false;
            link.Width = width;
            if (Edit != null)
                foreach (object value in Edit.GetValues())
                    link.Items.Add(value);
            link.SelectedIndexChanged += delegate
            {
                if (!settingValue && link.SelectedItem != null)
                    EditValue = Edit != null ? Edit.ParseValue(link.SelectedItem.ToString()) : link.SelectedItem;
            };
            link.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && link.Text.Length > 0)
                    EditValue = Edit != null ? Edit.ParseValue(link.Text) : link.Text;
            };
            return link;
        }

        protected override void UpdateLink(ToolStripItem link)
        {
            base.UpdateLink(link);
            ToolStripComboBox box = link as ToolStripComboBox;
            if (box == null)
                return;
            box.Text = editValue != null ? Convert.ToString(editValue) : "";
        }
    }

    /// <summary>Stands for BarAndDockingController: the look and feel of a manager's bars.</summary>
    public class BarAndDockingController
    {
        private readonly DevExpress.LookAndFeel.UserLookAndFeel lookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel();

        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel
        {
            get { return lookAndFeel; }
        }
    }

    /// <summary>Stands for PopupControl: a control a drop-down button shows below itself.</summary>
    public class PopupControl : Panel
    {
        /// <summary>Closes the drop-down that shows the popup.</summary>
        public void HidePopup()
        {
            for (Control parent = Parent; parent != null; parent = parent.Parent)
            {
                ToolStripDropDown dropDown = parent as ToolStripDropDown;
                if (dropDown != null)
                {
                    dropDown.Close();
                    return;
                }
            }
        }
    }

    /// <summary>Stands for PopupControlContainer: a popup that holds other controls.</summary>
    public class PopupControlContainer : PopupControl
    {
        /// <summary>Whether a click outside the popup closes it.</summary>
        public bool CloseOnOuterMouseClick { get; set; }

        protected virtual PopupContainerBarControl CreatePopupContainerBarControl(BarManager manager)
        {
            return new PopupContainerBarControl(manager, this);
        }
    }
}

namespace DevExpress.XtraBars.Controls
{
    /// <summary>Stands for PopupContainerBarControl: the window around a shown popup container.</summary>
    public class PopupContainerBarControl
    {
        public PopupContainerBarControl(BarManager manager, PopupControlContainer popup)
        {
            Manager = manager;
            PopupControl = popup;
        }

        public BarManager Manager { get; private set; }

        public PopupControl PopupControl { get; private set; }

        /// <summary>Whether a click outside the popup closes it.</summary>
        public virtual bool ShouldCloseOnOuterClick(MouseInfoArgs e)
        {
            return ((PopupControlContainer)PopupControl).CloseOnOuterMouseClick;
        }
    }

    public class MouseInfoArgs : MouseEventArgs
    {
        public MouseInfoArgs(MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
        }
    }
}

namespace DevExpress.XtraBars.Ribbon
{
    /// <summary>Stands for RibbonControl: a form's ribbon (the rich edit form has none).</summary>
    public class RibbonControl : Control
    {
        public RibbonBarManager Manager { get; set; }
    }

    public class RibbonBarManager : BarManager
    {
        public void ClosePopupForms()
        {
            ClosePopupForms(true);
        }

        public void ClosePopupForms(bool closeAll)
        {
        }
    }

    public class RibbonPageGroup : Component
    {
    }
}

namespace DevExpress.XtraBars.Commands
{
    using DevExpress.XtraBars.Ribbon;

    /// <summary>
    /// Stands for CommandBarController: ties the items in BarItems to a control; at the end of its
    /// initialization and at each UpdateController each item is updated (UpdateBarItem).
    /// </summary>
    public class CommandBarController : Component, ISupportInitialize
    {
        private readonly Collection<BarItem> barItems = new Collection<BarItem>();
        private int initLevel;

        public Collection<BarItem> BarItems
        {
            get { return barItems; }
        }

        protected bool IsInitializationStarted
        {
            get { return initLevel > 0; }
        }

        public void BeginInit()
        {
            initLevel++;
        }

        public void EndInit()
        {
            if (--initLevel == 0)
                UpdateController();
        }

        public void UpdateController()
        {
            foreach (BarItem item in barItems)
                UpdateBarItem(item);
        }

        protected virtual void UpdateBarItem(BarItem item)
        {
        }

        protected virtual void UpdateRibbonPageGroup(RibbonPageGroup pageGroup)
        {
        }
    }

    /// <summary>Stands for CommandBasedBarItemBuilder: fills a list with the items of one group.</summary>
    public abstract class CommandBasedBarItemBuilder
    {
        public abstract void PopulateItems(List<BarItem> items);
    }

    /// <summary>
    /// Stands for CommandBasedBarEditItem&lt;T&gt;: an edit item whose new value runs its command
    /// (CreateCommand) with a state that carries the value (CreateCommandUIState); UpdateItemVisibility
    /// shows the command's state (enabled, current value).
    /// </summary>
    public abstract class CommandBasedBarEditItem<T> : BarEditItem
    {
        private bool updating;

        protected CommandBasedBarEditItem()
        {
            Edit = CreateEdit();
        }

        protected CommandBasedBarEditItem(string caption)
            : this()
        {
            Caption = caption;
        }

        protected CommandBasedBarEditItem(BarManager manager)
            : this()
        {
            manager.Items.Add(this);
        }

        protected CommandBasedBarEditItem(BarManager manager, string caption)
            : this(manager)
        {
            Caption = caption;
        }

        public RibbonControl Ribbon { get; set; }

        protected virtual bool ShouldAssignItemShortcut
        {
            get { return true; }
        }

        protected abstract Command CreateCommand();

        protected virtual ICommandUIState CreateCommandUIState(Command command)
        {
            DefaultValueBasedCommandUIState<T> state = new DefaultValueBasedCommandUIState<T>();
            state.EditValue = EditValue;
            return state;
        }

        protected virtual RepositoryItem CreateEdit()
        {
            return null;
        }

        protected virtual Keys GetDefaultShortcutKeys()
        {
            return Keys.None;
        }

        protected virtual bool ShouldSerializePaintStyle()
        {
            return false;
        }

        protected virtual void ResetPaintStyle()
        {
            PaintStyle = BarItemPaintStyle.Standard;
        }

        protected virtual void UpdateItemGroupIndex()
        {
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            if (!updating)
                InvokeCommand();
        }

        protected virtual void InvokeCommand()
        {
            Command command = CreateCommand();
            if (command == null || !command.CanExecute())
                return;
            command.ForceExecute(CreateCommandUIState(command));
        }

        /// <summary>Shows the command's state: whether it can run and the selection's current value.</summary>
        protected virtual void UpdateItemVisibility()
        {
            Command command = CreateCommand();
            if (command == null)
                return;
            ICommandUIState state = command.CreateDefaultCommandUIState();
            command.UpdateUIState(state);
            Enabled = state.Enabled;
            updating = true;
            ShowEditValue(state.EditValue);
            updating = false;
        }
    }
}
