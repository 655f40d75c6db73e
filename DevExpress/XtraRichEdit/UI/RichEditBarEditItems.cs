/*
 * Provides generic bar edit items bound to a RichEditControl. RichEditCommandBarEditItem handles
 * attaching to and detaching from the control, including through its BeforeDispose event. It also
 * closes the IME window before a command runs and passes exceptions to the control.
 * RichEditFormattingEditItemBase adds UpdateUI tracking, enables or disables the item, and
 * refocuses the control after a command. ChangeFontNameItem is a concrete font name editor whose
 * edit value becomes the command's state.
 */
using System;
using DevExpress.XtraBars.Commands;
using DevExpress.XtraBars;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils.Commands;

namespace DevExpress.XtraRichEdit.UI {
    #region RichEditCommandBarEditItem (abstract class)
    public abstract class RichEditCommandBarEditItem<T> : CommandBasedBarEditItem<T>, IRichEditControlBarItem {
        #region Fields
        RichEditControl richEditControl;
        #endregion

        public RichEditCommandBarEditItem() : base() {
        }
        public RichEditCommandBarEditItem(string caption) : base(caption) {
        }
        public RichEditCommandBarEditItem(BarManager manager) : base(manager) {
        }
        public RichEditCommandBarEditItem(BarManager manager, string caption) : base(manager, caption) {
        }

        #region Properties
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RichEditControl RichEditControl {
            get { return richEditControl; }
            // Setting the same control again does nothing. Otherwise the handlers are detached
            // from the old control before the new one is stored, so events never reach an item
            // that has been reassigned. OnRichEditChanged runs even when the new value is null.
            set {
                if (Object.ReferenceEquals(richEditControl, value))
                    return;
                if (richEditControl != null) {
                    UnsubscribeControlEvents();
                }
                richEditControl = value;
                if (richEditControl != null) {
                    SubscribeControlEvents();
                }
                OnRichEditChanged();
            }
        }
        #endregion

        /// <summary>
        /// Only a paint style other than Standard is written by the designer, and Reset brings it
        /// back to Standard.
        /// </summary>
        protected override bool ShouldSerializePaintStyle() {
            return PaintStyle != BarItemPaintStyle.Standard;
        }

        protected override void ResetPaintStyle() {
            PaintStyle = BarItemPaintStyle.Standard;
        }

        #region hide/show/internal
        /// <summary>
        /// The control's events are detached before base disposal, so the control holds no
        /// reference back to a disposed item. The finally block makes sure base.Dispose runs even
        /// if detaching throws.
        /// </summary>
        protected override void Dispose(bool disposing) {
            try {
                if (disposing && (richEditControl != null)) {
                    UnsubscribeControlEvents();
                    richEditControl = null;
                }
            } finally {
                base.Dispose(disposing);
            }
        }
        protected internal virtual void SubscribeControlEvents() {
            this.richEditControl.BeforeDispose += OnBeforeDisposeControl;
        }
        protected internal virtual void UnsubscribeControlEvents() {
            this.richEditControl.BeforeDispose -= OnBeforeDisposeControl;
        }
        /// <summary>
        /// When the control is disposed, the item releases it through the property setter, which
        /// also detaches the handlers.
        /// </summary>
        protected internal virtual void OnBeforeDisposeControl(Object sender, EventArgs e) {
            this.RichEditControl = null;
        }
        protected virtual void OnRichEditChanged() {
        }

        /// <summary>
        /// An open IME composition is completed before the command runs. An exception is swallowed
        /// only when HandleException reports that the control handled it; otherwise it is rethrown
        /// unchanged.
        /// </summary>
        protected override void InvokeCommand() {
            try {
                RichEditControl.CloseImeWindow(ImeCloseStatus.ImeCompositionComplete);
                base.InvokeCommand();
            } catch (Exception e) {
                if (!HandleException(e))
                    throw;
            }
        }
        /// <summary>
        /// Returns false when there is no control, so the exception propagates.
        /// </summary>
        protected internal virtual bool HandleException(Exception e) {
            return e != null && RichEditControl != null && RichEditControl.HandleException(e);
        }
        #endregion
    }
    #endregion

    #region RichEditFormattingEditItemBase<T> (abstract class)
    public abstract class RichEditFormattingEditItemBase<T> : RichEditCommandBarEditItem<T> {
        public RichEditFormattingEditItemBase()
            : base() {
        }
        public RichEditFormattingEditItemBase(string caption)
            : base(caption) {
        }
        public RichEditFormattingEditItemBase(BarManager manager)
            : base(manager) {
        }
        public RichEditFormattingEditItemBase(BarManager manager, string caption)
            : base(manager, caption) {
        }

        protected override bool ShouldAssignItemShortcut {
            get {
                return false;
            }
        }

        #region override virtuals
        /// <summary>
        /// Subscribes to UpdateUI after the base events, and UnsubscribeControlEvents removes them
        /// in the reverse order.
        /// </summary>
        protected internal override void SubscribeControlEvents() {
            base.SubscribeControlEvents();
            RichEditControl.UpdateUI += OnRichEditControlUpdateUI;
        }
        protected internal override void UnsubscribeControlEvents() {
            RichEditControl.UpdateUI -= OnRichEditControlUpdateUI;
            base.UnsubscribeControlEvents();
        }
        protected internal virtual void OnRichEditControlUpdateUI(object sender, EventArgs e) {
            UpdateItemVisibility();
        }

        protected override void UpdateItemGroupIndex() {
        }
        /// <summary>
        /// Does nothing when no control is attached. After the command runs, the enabled state is
        /// refreshed, ribbon popups are closed and focus returns to the editor.
        /// </summary>
        protected override void InvokeCommand() {
            if (RichEditControl == null)
                return;
            
            base.InvokeCommand();
            
            UpdateItemVisibility();
            CloseAllRibbonPopups();

            RichEditControl.Focus();
        }

        void CloseAllRibbonPopups() {
            if (Ribbon != null && Ribbon.Manager != null)
                Ribbon.Manager.ClosePopupForms(false);
        }

        /// <summary>
        /// In design mode, an item left disabled is enabled again unless ShouldDisableBarItem says
        /// it should stay off. In all modes, ShouldDisableBarItem finally disables the item.
        /// </summary>
        protected override void UpdateItemVisibility() {
            base.UpdateItemVisibility();
            if (DesignMode && !Enabled && !RichEditFormattingButtonItemBase.ShouldDisableBarItem(RichEditControl, Manager))
                Enabled = true;
            if (Enabled && RichEditFormattingButtonItemBase.ShouldDisableBarItem(RichEditControl, Manager))
                Enabled = false;
        }

        #endregion
    }
    #endregion

    #region ChangeFontNameItem
    public class ChangeFontNameItem : RichEditFormattingEditItemBase<string> {
        /// <summary>
        /// Is the starting width, in pixels, for both constructors, and also the designer's
        /// default, so a width of 130 is not serialized.
        /// </summary>
        const int defaultWidth = 130;

        public ChangeFontNameItem()
            : base() {
            Width = defaultWidth;
        }
        public ChangeFontNameItem(BarManager manager, string caption)
            : base(manager, caption) {
            Width = defaultWidth;
        }

        #region override virtuals
        [DefaultValue(defaultWidth)]
        public override int Width { get { return base.Width; } set { base.Width = value; } }
        protected override Keys GetDefaultShortcutKeys() {
            return Keys.None;
        }

        protected override Command CreateCommand() {
            if (RichEditControl == null)
                return null;
            Command command = new Commands.ChangeFontNameCommand(RichEditControl);
            command.CommandSourceType = CommandSourceType.Menu;
            return command;
        }
        /// <summary>
        /// Passes the editor's current EditValue, cast to string, to the command as the font name.
        /// </summary>
        protected override ICommandUIState CreateCommandUIState(Command command) {
            DefaultValueBasedCommandUIState<string> state = new DefaultValueBasedCommandUIState<string>();
            state.Value = (string)EditValue;
            return state;
        }
        protected override RepositoryItem CreateEdit() {
            return new RepositoryItemFontEdit();
        }
        #endregion
    }

    #endregion
}
