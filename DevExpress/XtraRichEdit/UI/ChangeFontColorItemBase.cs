/*
 * Provides the shared base for bar items that pick a color from a drop-down and apply it to rich
 * edit text. Initialize creates the repository item, the PopupRichEditColorBuilder and the popup
 * container, in that order. The builder calls back through the IPopupColorEdit members when the
 * user picks a color or presses the default button. Either callback stores the color, runs the
 * subclass's command with the color as the UI state value, and repaints the color stripe drawn
 * into the small and large glyph images.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using System.Drawing;
using DevExpress.Utils.Commands;
using DevExpress.XtraEditors.Popup;
using DevExpress.XtraRichEdit.Design.Internal;
using DevExpress.XtraBars.Controls;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.LookAndFeel;
using DevExpress.XtraRichEdit.Design;

namespace DevExpress.XtraRichEdit.UI {
    public abstract class ChangeFontColorItemBase : RichEditFormattingButtonItemBase, IPopupRichEditColorEdit {
        #region Fields
        /// <summary>
        /// Holds the current color, which starts as Color.Empty until the user picks a color. Empty
        /// means no color is set.
        /// </summary>
        Color color;
        PopupControlContainer container;
        PopupRichEditColorBuilder popupColorBuilder;
        RepositoryItemColorEdit properties;
        /// <summary>
        /// The small stripe covers x 1–14 and y 13–15 of Glyph. The large stripe covers x 1–30 and
        /// y 26–30 of LargeGlyph.
        /// </summary>
        Rectangle smallGlyphColorRect = new Rectangle(1, 13, 14, 3);
        Rectangle largeGlyphColorRect = new Rectangle(1, 26, 30, 5);
        #endregion

        public ChangeFontColorItemBase() {
        }

        public ChangeFontColorItemBase(BarManager manager)
            : base(manager) {
        }
        public ChangeFontColorItemBase(string caption)
            : base(caption) {
        }
        public ChangeFontColorItemBase(BarManager manager, string caption)
            : base(manager, caption) {
        }

        #region Properties
        /// <summary>
        /// The style is fixed to DropDown, and the setter ignores any value, so the designer cannot
        /// change how the popup opens.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override BarButtonStyle ButtonStyle { get { return BarButtonStyle.DropDown; } set { } }
        /// <summary>
        /// The setter is ignored, so the popup is always the container built in
        /// InitializePopupControl.
        /// </summary>
        [DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden), EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public override PopupControl DropDownControl { get { return container; } set { } }
        public virtual RepositoryItemColorEdit Properties { get { return properties; } }
        protected Color Color { get { return color; } }
        protected virtual Rectangle SmallGlyphColorRect { get { return smallGlyphColorRect; } }
        protected virtual Rectangle LargeGlyphColorRect { get { return largeGlyphColorRect; } }
        internal PopupRichEditColorBuilder PopupColorBuilder { get { return popupColorBuilder; } }
        #endregion

        #region override virtuals
        protected override Keys GetDefaultShortcutKeys() {
            return Keys.None;
        }
        /// <summary>
        /// The builder must exist before InitializePopupControl runs, because that method reads the
        /// builder's content size and embedded control. The builder receives this item as its
        /// color-edit owner.
        /// </summary>
        protected override void Initialize() {
            base.Initialize();
            properties = new RepositoryItemRichEditColorEdit();
            popupColorBuilder = new PopupRichEditColorBuilder(this);
            InitializePopupControl();
        }
        protected virtual void InitializePopupControl() {
            container = new ChangeFontColorItemPopupControlContainer(this);
            container.LostFocus += container_LostFocus;
            // The container is sized to the builder's content before the embedded control is
            // added.
            container.Size = popupColorBuilder.CalcContentSize();
            container.Controls.Add(popupColorBuilder.EmbeddedControl);
        }
        /// <summary>
        /// While the cells control holds LockFocus, a click outside the popup no longer closes it.
        /// Once the lock is released, outer clicks close it again.
        /// </summary>
        void container_LostFocus(object sender, EventArgs e) {
            if (popupColorBuilder.CellsControl.LockFocus)
                container.CloseOnOuterMouseClick = false;
            else
                container.CloseOnOuterMouseClick = true;
        }
        /// <summary>
        /// The look and feel exposed to the builder comes from the Manager's controller, so the
        /// builder has to refresh whenever the manager changes.
        /// </summary>
        protected override void OnManagerChanged() {
            base.OnManagerChanged();
            this.popupColorBuilder.RefreshLookAndFeel();
        }

        /// <summary>
        /// After the base glyph update, the color stripe is painted again on top of the glyph
        /// images.
        /// </summary>
        protected override void UpdateItemGlyphs() {
            base.UpdateItemGlyphs();
            DrawColorRectangle();
        }

        protected virtual void DrawColorRectangle(Image image, Rectangle rect) {
            // A foreground color left empty by the default button is shown as black.
            Color drawColor = (Color != Color.Empty) ? Color : Color.Black;
            DrawColorRectangleCore(image, rect, drawColor);

        }
        protected virtual void DrawColorRectangleCore(Image image, Rectangle rect, Color color) {
            using (Graphics gr = Graphics.FromImage(image))
            using (SolidBrush brush = new SolidBrush(color))
                gr.FillRectangle(brush, rect);
        }

        /// <summary>
        /// The command runs first, and then the stripe is repainted with the new color. Both steps
        /// read the color field, which the caller has already set.
        /// </summary>
        protected virtual void OnInternalColorChanged() {
            InvokeCommand();
            DrawColorRectangle();
        }
        /// <summary>
        /// The stripe is painted straight into the item's Glyph and LargeGlyph images, and only
        /// into those that exist.
        /// </summary>
        protected virtual void DrawColorRectangle() {
            if (IsImageExist)
                DrawColorRectangle(Glyph, SmallGlyphColorRect);
            if (IsLargeImageExist)
                DrawColorRectangle(LargeGlyph, LargeGlyphColorRect);
        }
        /// <summary>
        /// CreateCommand returns null when no control is attached, and the command only runs if
        /// CanExecute allows it. ForceExecute receives a state whose Value is the current color.
        /// </summary>
        protected override void InvokeCommand() {
            Command command = CreateCommand();
            if (command != null) {
                ICommandUIState state = CreateCommandUIState(command);
                if (command.CanExecute())
                    command.ForceExecute(state);
            }
        }
        protected virtual ICommandUIState CreateCommandUIState(Command command) {
            // The value may be Color.Empty, which is how the default button's choice reaches the
            // command.
            DefaultValueBasedCommandUIState<Color> state = new DefaultValueBasedCommandUIState<Color>();
            state.Value = Color;
            return state;
        }
        #endregion
        #region IPopupColorEdit Members
        /// <summary>
        /// The container is hidden first. If the item sits on a ribbon with a manager, the ribbon's
        /// popup forms are closed as well.
        /// </summary>
        void DevExpress.XtraEditors.Popup.IPopupColorEdit.ClosePopup() {
            this.container.HidePopup();
            if (Ribbon != null && Ribbon.Manager != null)
                Ribbon.Manager.ClosePopupForms();
        }
        Color DevExpress.XtraEditors.Popup.IPopupColorEdit.Color {
            get { return color; }
        }
        object DevExpress.XtraEditors.Popup.IPopupColorEdit.EditValue {
            get { return color; }
        }
        bool DevExpress.XtraEditors.Popup.IPopupColorEdit.IsPopupOpen {
            // The container is used through its PopupControl base to read Visible.
            get { return (container as PopupControl).Visible; }
        }
        DevExpress.LookAndFeel.UserLookAndFeel DevExpress.XtraEditors.Popup.IPopupColorEdit.LookAndFeel {
            get {
                // With no manager there is no controller, so null is returned.
                if (Manager == null)
                    return null;
                return Manager.GetController().LookAndFeel;
            }
        }
        DevExpress.XtraEditors.Repository.RepositoryItemColorEdit DevExpress.XtraEditors.Popup.IPopupColorEdit.Properties {
            get { return Properties; }
        }

        /// <summary>
        /// The value picked in the builder becomes the new color, which is then applied and drawn.
        /// </summary>
        void DevExpress.XtraEditors.Popup.IPopupColorEdit.OnColorChanged() {
            this.color = (Color)popupColorBuilder.ResultValue;
            this.OnInternalColorChanged();
        }

        DevExpress.XtraEditors.Popup.ColorEditTabControlBase DevExpress.XtraEditors.Popup.IPopupColorEdit.CreateTabControl() {
            return new DevExpress.XtraEditors.Popup.ColorEditTabControlBase();
        }

        DevExpress.XtraEditors.Popup.ColorListBox DevExpress.XtraEditors.Popup.IPopupColorEdit.CreateColorListBox() {
            return new DevExpress.XtraEditors.Popup.ColorListBox();
        }
        #endregion

        #region IPopupRichEditColorEdit Members
        /// <summary>
        /// The default button clears the color to Empty. Each subclass decides how an empty swatch
        /// is drawn.
        /// </summary>
        void IPopupRichEditColorEdit.OnDefaultButtonClick() {
            this.color = Color.Empty;
            this.OnInternalColorChanged();
        }
        #endregion
    }
}
