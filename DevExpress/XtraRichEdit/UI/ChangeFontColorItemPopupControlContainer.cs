/*
 * Provides the popup container and bar control for the font color drop-down. They keep the popup
 * open on outer clicks while the color builder holds focus. The container keeps its owning item so
 * that the bar control it creates can reach that item's PopupColorBuilder.
 */
using DevExpress.XtraBars;
using System.Windows.Forms;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraBars.Controls;

namespace DevExpress.XtraRichEdit.UI {
    internal class ChangeFontColorItemPopupControlContainer : PopupControlContainer {
        readonly ChangeFontColorItemBase owner;

        public ChangeFontColorItemPopupControlContainer(ChangeFontColorItemBase owner) {
            // The owner must not be null, because ShouldCloseOnOuterClick reads its
            // PopupColorBuilder.
            DevExpress.Utils.Guard.ArgumentNotNull(owner, "owner");
            this.owner = owner;
        }
        public ChangeFontColorItemBase Owner { get { return owner; } }

        protected override PopupContainerBarControl CreatePopupContainerBarControl(BarManager manager) {
            return new ChangeFontColorItemPopupContainerBarControl(manager, this);
        }
    }

    internal class ChangeFontColorItemPopupContainerBarControl : PopupContainerBarControl {
        public ChangeFontColorItemPopupContainerBarControl(BarManager manager, PopupControlContainer popup)
            : base(manager, popup) {
        }
        /// <summary>
        /// Returns false while the owner's builder has LockFocus. In every other case, including a
        /// popup of another type, the base class decides.
        /// </summary>
        public override bool ShouldCloseOnOuterClick(MouseInfoArgs e) {
        	ChangeFontColorItemPopupControlContainer container = this.PopupControl as ChangeFontColorItemPopupControlContainer;
			if(container != null && container.Owner != null) {
				if(container.Owner.PopupColorBuilder.LockFocus)
					return false;
			}
            return base.ShouldCloseOnOuterClick(e);
        }
    }
}
