// Stands for the DevExpress.XtraRichEdit.UI bases the program's bar items derive from and the pieces they
// call: RichEditFormattingButtonItemBase (a bar button that runs the RichEditControl command of its
// CommandId when clicked and shows whether it can run), RichEditFormattingCheckItemBase (the same,
// pressed while its command's state is checked), RichEditFormattingSubItemBase (a drop-down menu),
// IRichEditControlBarItem, RichEditControlRibbonPageGroupBase, IPopupRichEditColorEdit and the
// colour popup (PopupRichEditColorBuilder: a grid of colour cells and an Automatic button),
// RepositoryItemRichEditColorEdit, the font size and style repository items, FakeClassInRootNamespace.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils.Commands;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.UI
{
    public interface IRichEditControlBarItem
    {
        RichEditControl RichEditControl { get; set; }
    }

    public class RichEditControlRibbonPageGroupBase : RibbonPageGroup
    {
        public RichEditControl RichEditControl { get; set; }
    }

    public abstract class RichEditFormattingButtonItemBase : BarButtonItem, IRichEditControlBarItem
    {
        private RichEditControl richEditControl;

        protected RichEditFormattingButtonItemBase()
        {
            Initialize();
        }

        protected RichEditFormattingButtonItemBase(BarManager manager)
            : this()
        {
            manager.Items.Add(this);
        }

        protected RichEditFormattingButtonItemBase(string caption)
            : this()
        {
            Caption = caption;
        }

        protected RichEditFormattingButtonItemBase(BarManager manager, string caption)
            : this(manager)
        {
            Caption = caption;
        }

        protected internal abstract RichEditCommandId CommandId { get; }

        public RichEditControl RichEditControl
        {
            get { return richEditControl; }
            set
            {
                if (richEditControl != null)
                    richEditControl.UpdateUI -= OnRichEditControlUpdateUI;
                richEditControl = value;
                if (richEditControl != null)
                    richEditControl.UpdateUI += OnRichEditControlUpdateUI;
                UpdateItemGlyphs();
                UpdateItemVisibility();
            }
        }

        public RibbonControl Ribbon { get; set; }

        protected bool IsImageExist
        {
            get { return Glyph != null; }
        }

        protected bool IsLargeImageExist
        {
            get { return LargeGlyph != null; }
        }

        /// <summary>Whether items bound to the control show disabled: with no control, or a disabled one.</summary>
        public static bool ShouldDisableBarItem(RichEditControl control, BarManager manager)
        {
            return control == null || !control.Enabled;
        }

        protected virtual void Initialize()
        {
        }

        protected virtual Keys GetDefaultShortcutKeys()
        {
            return Keys.None;
        }

        protected virtual void UpdateItemGlyphs()
        {
        }

        protected virtual Command CreateCommand()
        {
            return richEditControl == null ? null : richEditControl.CreateCommand(CommandId);
        }

        protected override void OnItemClick(ItemClickEventArgs e)
        {
            base.OnItemClick(e);
            if (richEditControl == null)
                return;
            InvokeCommand();
            richEditControl.Focus();
        }

        protected virtual void InvokeCommand()
        {
            Command command = CreateCommand();
            if (command != null && command.CanExecute())
                command.Execute();
        }

        private void OnRichEditControlUpdateUI(object sender, EventArgs e)
        {
            UpdateItemVisibility();
        }

        /// <summary>Shows the command's state: enabled, and for a check item whether it is pressed.</summary>
        protected virtual void UpdateItemVisibility()
        {
            Command command = CreateCommand();
            if (command == null)
            {
                Enabled = false;
                return;
            }
            ICommandUIState state = command.CreateDefaultCommandUIState();
            command.UpdateUIState(state);
            Enabled = state.Enabled && !ShouldDisableBarItem(richEditControl, Manager);
            if (ButtonStyle == BarButtonStyle.Check)
                Down = state.Checked;
        }
    }

    public abstract class RichEditFormattingCheckItemBase : RichEditFormattingButtonItemBase
    {
        protected RichEditFormattingCheckItemBase() { }
        protected RichEditFormattingCheckItemBase(BarManager manager) : base(manager) { }
        protected RichEditFormattingCheckItemBase(string caption) : base(caption) { }
        protected RichEditFormattingCheckItemBase(BarManager manager, string caption) : base(manager, caption) { }

        protected override void Initialize()
        {
            base.Initialize();
            ButtonStyle = BarButtonStyle.Check;
        }
    }

    public abstract class RichEditFormattingSubItemBase : BarSubItem, IRichEditControlBarItem
    {
        protected RichEditFormattingSubItemBase() { }

        protected RichEditFormattingSubItemBase(BarManager manager)
        {
            manager.Items.Add(this);
        }

        protected RichEditFormattingSubItemBase(string caption)
        {
            Caption = caption;
        }

        protected RichEditFormattingSubItemBase(BarManager manager, string caption)
            : this(manager)
        {
            Caption = caption;
        }

        protected internal abstract RichEditCommandId CommandId { get; }

        public RichEditControl RichEditControl { get; set; }

        /// <summary>Adds an item to the menu.</summary>
        public void AddBarItem(BarItem item)
        {
            AddItem(item);
        }
    }

    public interface IPopupRichEditColorEdit : IPopupColorEdit
    {
        void OnDefaultButtonClick();
    }

    /// <summary>Stands for FakeClassInRootNamespace: the type whose namespace the toolbox bitmaps are looked up in.</summary>
    internal class FakeClassInRootNamespace
    {
    }
}

namespace DevExpress.XtraRichEdit.Design.Internal
{
    using DevExpress.XtraRichEdit.UI;

    /// <summary>
    /// Stands for PopupRichEditColorBuilder: the colour popup's content, an Automatic button and a
    /// grid of colour cells; a click on a cell sets ResultValue, tells the owner (OnColorChanged) and
    /// closes the popup; Automatic tells the owner OnDefaultButtonClick.
    /// </summary>
    public class PopupRichEditColorBuilder
    {
        private const int CellSize = 18;
        private const int Columns = 8;
        private static readonly Color[] Colors =
        {
            Color.Black, Color.DimGray, Color.Gray, Color.DarkGray, Color.Silver, Color.LightGray, Color.Gainsboro, Color.White,
            Color.DarkRed, Color.Red, Color.Orange, Color.Yellow, Color.Lime, Color.Green, Color.Cyan, Color.Blue,
            Color.Maroon, Color.Brown, Color.Olive, Color.DarkGreen, Color.Teal, Color.Navy, Color.Indigo, Color.Purple,
            Color.Pink, Color.Coral, Color.Gold, Color.LightYellow, Color.LightGreen, Color.LightCyan, Color.LightBlue, Color.Violet
        };
        private readonly IPopupRichEditColorEdit owner;
        private readonly Panel embeddedControl = new Panel();
        private readonly ColorCellsControl cellsControl = new ColorCellsControl();

        public PopupRichEditColorBuilder(IPopupRichEditColorEdit owner)
        {
            this.owner = owner;
            Button automatic = new Button { Text = "Automatic", Dock = DockStyle.Top, Height = 24 };
            automatic.Click += delegate
            {
                owner.OnDefaultButtonClick();
                owner.ClosePopup();
            };
            for (int i = 0; i < Colors.Length; i++)
            {
                Color color = Colors[i];
                Button cell = new Button
                {
                    BackColor = color,
                    FlatStyle = FlatStyle.Flat,
                    Bounds = new Rectangle((i % Columns) * CellSize, (i / Columns) * CellSize, CellSize, CellSize)
                };
                cell.Click += delegate
                {
                    ResultValue = color;
                    owner.OnColorChanged();
                    owner.ClosePopup();
                };
                cellsControl.Controls.Add(cell);
            }
            cellsControl.Size = new Size(Columns * CellSize, (Colors.Length + Columns - 1) / Columns * CellSize);
            cellsControl.Dock = DockStyle.Fill;
            embeddedControl.Size = CalcContentSize();
            embeddedControl.Dock = DockStyle.Fill;
            embeddedControl.Controls.Add(cellsControl);
            embeddedControl.Controls.Add(automatic);
        }

        public Control EmbeddedControl
        {
            get { return embeddedControl; }
        }

        public ColorCellsControl CellsControl
        {
            get { return cellsControl; }
        }

        /// <summary>Whether the popup keeps the focus (never here: a click on a cell closes it).</summary>
        public bool LockFocus
        {
            get { return cellsControl.LockFocus; }
        }

        /// <summary>The colour last picked.</summary>
        public object ResultValue { get; private set; }

        public Size CalcContentSize()
        {
            return new Size(Columns * CellSize, (Colors.Length + Columns - 1) / Columns * CellSize + 24);
        }

        /// <summary>Takes the bar manager's look and feel (the stand-in draws in the system's).</summary>
        public void RefreshLookAndFeel()
        {
        }
    }

    public class ColorCellsControl : Panel
    {
        public bool LockFocus { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.Design
{
    using DevExpress.XtraEditors.Repository;

    public class RepositoryItemRichEditColorEdit : RepositoryItemColorEdit
    {
    }

    /// <summary>Stands for RepositoryItemRichEditFontSizeEdit: a combo box of font sizes in points.</summary>
    public class RepositoryItemRichEditFontSizeEdit : RepositoryItem
    {
        public RichEditControl Control { get; set; }

        public override IEnumerable<object> GetValues()
        {
            foreach (int size in new[] { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 })
                yield return size;
        }

        public override object ParseValue(string text)
        {
            float size;
            return float.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out size) ? (object)size : null;
        }
    }

    /// <summary>Stands for RepositoryItemRichEditStyleEdit: the paragraph styles of the control (a RichTextBox has none).</summary>
    public class RepositoryItemRichEditStyleEdit : RepositoryItem
    {
        public RichEditControl Control { get; set; }
    }
}

namespace DevExpress.XtraRichEdit.Localization
{
    /// <summary>Stands for RichEditExtensionsLocalizer: the captions of the rich edit bars and ribbons.</summary>
    public static class RichEditExtensionsLocalizer
    {
        public static string GetString(RichEditExtensionsStringId id)
        {
            switch (id)
            {
                case RichEditExtensionsStringId.Caption_PageCategoryHeaderFooterTools:
                    return "Header & Footer Tools";
                default:
                    return id.ToString();
            }
        }
    }

    public enum RichEditExtensionsStringId
    {
        Caption_PageCategoryHeaderFooterTools
    }
}
