/*
 * Provides a drop-down bar item that sets the foreground color of the selected text. It builds a
 * ChangeFontColorCommand marked as coming from a menu, and leaves the color popup, the swatch
 * drawing and command invocation to ChangeFontColorItemBase.
 */
using DevExpress.XtraBars;
using DevExpress.Utils.Commands;

namespace DevExpress.XtraRichEdit.UI {
    public class ChangeFontColorItem : ChangeFontColorItemBase {	
        public ChangeFontColorItem()
            : base() {
        }
        public ChangeFontColorItem(BarManager manager)
            : base(manager) {
        }
        public ChangeFontColorItem(string caption)
            : base(caption) {
        }
        public ChangeFontColorItem(BarManager manager, string caption)
            : base(manager, caption) {
        }
        /// <summary>
        /// Returns None because CreateCommand below builds the command directly.
        /// </summary>
        internal protected override Commands.RichEditCommandId CommandId { get { return Commands.RichEditCommandId.None; } }
        protected override Command CreateCommand() {
            // With no control attached, there is no command, and the base InvokeCommand then does
            // nothing.
            if (RichEditControl == null)
                return null;
            Command command = new Commands.ChangeFontColorCommand(RichEditControl);
            command.CommandSourceType = CommandSourceType.Menu;
            return command;
        }
    }
}
