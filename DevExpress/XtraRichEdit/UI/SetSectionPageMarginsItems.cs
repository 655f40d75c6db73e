/*
 * Four toolbar and ribbon check items differ only in the command identifier they report through
 * the overridden CommandId property. Everything else, including how that identifier becomes an
 * action, is inherited from RichEditFormattingCheckItemBase. Each class passes its four
 * constructors unchanged to the matching base constructors, so an item can be built empty, with a
 * BarManager, with a caption, or with both. None of these classes keeps any state of its own.
 */
namespace DevExpress.XtraRichEdit.UI {
    #region SetNormalSectionPageMarginsItem
    /// <summary>
    /// The narrow, moderate and wide classes below repeat this shape exactly, with only the
    /// identifier changed, so a further preset would follow the same pattern.
    /// </summary>
    public class SetNormalSectionPageMarginsItem : RichEditFormattingCheckItemBase {
        public SetNormalSectionPageMarginsItem() : base() {
        }
        public SetNormalSectionPageMarginsItem(DevExpress.XtraBars.BarManager manager) : base(manager) {
        }
        public SetNormalSectionPageMarginsItem(string caption) : base(caption) {
        }
        /// <summary>
        /// Both arguments go straight to the base constructor and nothing is checked here, so null
        /// handling is left to the base.
        /// </summary>
        public SetNormalSectionPageMarginsItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }
        #region Properties
        /// <summary>
        /// Each read returns the same enum value, and that value alone binds this item to the
        /// normal-margins command.
        /// </summary>
        protected internal override DevExpress.XtraRichEdit.Commands.RichEditCommandId CommandId {
            get { return DevExpress.XtraRichEdit.Commands.RichEditCommandId.SetNormalSectionPageMargins; }
        }
        #endregion
    }
    #endregion

    #region SetNarrowSectionPageMarginsItem
    /// <summary>
    /// Same as the normal item, but CommandId selects narrow margins.
    /// </summary>
    public class SetNarrowSectionPageMarginsItem : RichEditFormattingCheckItemBase {
        public SetNarrowSectionPageMarginsItem() : base() {
        }
        public SetNarrowSectionPageMarginsItem(DevExpress.XtraBars.BarManager manager) : base(manager) {
        }
        public SetNarrowSectionPageMarginsItem(string caption) : base(caption) {
        }
        public SetNarrowSectionPageMarginsItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }
        #region Properties
        protected internal override DevExpress.XtraRichEdit.Commands.RichEditCommandId CommandId {
            get { return DevExpress.XtraRichEdit.Commands.RichEditCommandId.SetNarrowSectionPageMargins; }
        }
        #endregion
    }
    #endregion

    #region SetModerateSectionPageMarginsItem
    /// <summary>
    /// Same pattern, with CommandId selecting moderate margins.
    /// </summary>
    public class SetModerateSectionPageMarginsItem : RichEditFormattingCheckItemBase {
        public SetModerateSectionPageMarginsItem() : base() {
        }
        public SetModerateSectionPageMarginsItem(DevExpress.XtraBars.BarManager manager) : base(manager) {
        }
        public SetModerateSectionPageMarginsItem(string caption) : base(caption) {
        }
        public SetModerateSectionPageMarginsItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }
        #region Properties
        protected internal override DevExpress.XtraRichEdit.Commands.RichEditCommandId CommandId {
            get { return DevExpress.XtraRichEdit.Commands.RichEditCommandId.SetModerateSectionPageMargins; }
        }
        #endregion
    }
    #endregion

    #region SetWideSectionPageMarginsItem
    /// <summary>
    /// Same pattern, with CommandId selecting wide margins.
    /// </summary>
    public class SetWideSectionPageMarginsItem : RichEditFormattingCheckItemBase {
        public SetWideSectionPageMarginsItem() : base() {
        }
        public SetWideSectionPageMarginsItem(DevExpress.XtraBars.BarManager manager) : base(manager) {
        }
        public SetWideSectionPageMarginsItem(string caption) : base(caption) {
        }
        public SetWideSectionPageMarginsItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }
        #region Properties
        protected internal override DevExpress.XtraRichEdit.Commands.RichEditCommandId CommandId {
            get { return DevExpress.XtraRichEdit.Commands.RichEditCommandId.SetWideSectionPageMargins; }
        }
        #endregion
    }
    #endregion

}
