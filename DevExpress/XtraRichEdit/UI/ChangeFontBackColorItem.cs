/*
 * Provides a drop-down bar item that sets the background color of the rich edit control's text. It
 * builds a ChangeFontBackColorCommand for each color change. When no color is chosen, it draws a
 * light gray swatch with a darker outline, where the base class would fill the swatch with black.
 */
using DevExpress.XtraBars;
using DevExpress.Utils.Commands;
using System.Drawing;

namespace DevExpress.XtraRichEdit.UI {
    public class ChangeFontBackColorItem : ChangeFontColorItemBase {
        public ChangeFontBackColorItem()
            : base() {
        }
        public ChangeFontBackColorItem(BarManager manager)
            : base(manager) {
        }
        public ChangeFontBackColorItem(string caption)
            : base(caption) {
        }
        public ChangeFontBackColorItem(BarManager manager, string caption)
            : base(manager, caption) {
        }

        #region override virtuals
        /// <summary>
        /// Returns None because this item builds its command itself in CreateCommand below.
        /// </summary>
        internal protected override Commands.RichEditCommandId CommandId { get { return Commands.RichEditCommandId.None; } }

        protected override Command CreateCommand() {
            if (RichEditControl == null)
                return null;
            Command command = new Commands.ChangeFontBackColorCommand(RichEditControl);
            command.CommandSourceType = CommandSourceType.Menu;
            return command;
        }
        protected override void DrawColorRectangle(Image image, Rectangle rect) {
            // An empty color is what the popup's default button leaves behind. The outline
            // subtracts 1 from the width and height because DrawRectangle includes its right and
            // bottom edges, so a 14x3 area at x=1 is outlined from x=1 to x=14.
            if (Color == Color.Empty) {
                DrawColorRectangleCore(image, rect, Color.FromArgb(232, 232, 232));
                using (Graphics gr = Graphics.FromImage(image))
                using (Pen pen = new Pen(Color.FromArgb(160, 160, 160)))
                    gr.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);
            } else {
                DrawColorRectangleCore(image, rect, Color);
            }

        }
        #endregion
    }
}
