/*
 * Provides a formatting sub-item that groups the text case commands in a drop-down.
 * RichEditFontItemBuilder adds the upper case, lower case and toggle case items to it.
 */
using DevExpress.XtraBars.Commands;
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.UI {
    public class ChangeTextCaseItem : RichEditFormattingSubItemBase {
        public ChangeTextCaseItem()
            : base() {
        }
        public ChangeTextCaseItem(DevExpress.XtraBars.BarManager manager)
            : base(manager) {
        }
        public ChangeTextCaseItem(string caption)
            : base(caption) {
        }
        public ChangeTextCaseItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }

        /// <summary>
        /// Uses the ChangeTextCasePlaceholder id, since the actual case changes come from the child
        /// items.
        /// </summary>
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ChangeTextCasePlaceholder; } }
    }
}
