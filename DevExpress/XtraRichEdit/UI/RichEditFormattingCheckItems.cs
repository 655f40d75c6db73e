/*
 * Defines one checkable bar item class for each font style toggle: bold, italic, underline, double
 * underline, strikeout, double strikeout, superscript and subscript. Each class forwards its four
 * constructor overloads to RichEditFormattingCheckItemBase and overrides only CommandId. The
 * RichEditCommandId it returns is the only thing that tells one item apart from another.
 */
using DevExpress.XtraBars.Commands;
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.UI {
    /// <summary>
    /// Bold toggle item, which can be created with or without a manager and a caption.
    /// </summary>
    public class ToggleFontBoldItem : RichEditFormattingCheckItemBase {
        public ToggleFontBoldItem()
            : base() {
        }
        public ToggleFontBoldItem(DevExpress.XtraBars.BarManager manager)
            : base(manager) {
        }
        public ToggleFontBoldItem(string caption)
            : base(caption) {
        }
        public ToggleFontBoldItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }
        /// <summary>
        /// The ToggleFontBold id is what ties this item to the bold command.
        /// </summary>
        protected internal override RichEditCommandId CommandId { get { return Commands.RichEditCommandId.ToggleFontBold; } }
    }

    /// <summary>
    /// Italic toggle item, built exactly like the bold item.
    /// </summary>
    public class ToggleFontItalicItem : RichEditFormattingCheckItemBase {
        public ToggleFontItalicItem()
            : base() {
        }
        public ToggleFontItalicItem(DevExpress.XtraBars.BarManager manager)
            : base(manager) {
        }
        public ToggleFontItalicItem(string caption)
            : base(caption) {
        }
        public ToggleFontItalicItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }
        /// <summary>
        /// The ToggleFontItalic id selects the italic command.
        /// </summary>
        protected internal override RichEditCommandId CommandId { get { return Commands.RichEditCommandId.ToggleFontItalic; } }
    }

    /// <summary>
    /// Single underline toggle item.
    /// </summary>
    public class ToggleFontUnderlineItem : RichEditFormattingCheckItemBase {
        public ToggleFontUnderlineItem()
            : base() {
        }
        public ToggleFontUnderlineItem(DevExpress.XtraBars.BarManager manager)
            : base(manager) {
        }
        public ToggleFontUnderlineItem(string caption)
            : base(caption) {
        }
        public ToggleFontUnderlineItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }
        /// <summary>
        /// ToggleFontUnderline is an id separate from the double underline one, so these are two
        /// independent items.
        /// </summary>
        protected internal override RichEditCommandId CommandId { get { return Commands.RichEditCommandId.ToggleFontUnderline; } }
    }

    /// <summary>
    /// Double underline toggle item, kept apart from the single underline item.
    /// </summary>
    public class ToggleFontDoubleUnderlineItem : RichEditFormattingCheckItemBase {
        public ToggleFontDoubleUnderlineItem()
            : base() {
        }
        public ToggleFontDoubleUnderlineItem(DevExpress.XtraBars.BarManager manager)
            : base(manager) {
        }
        public ToggleFontDoubleUnderlineItem(string caption)
            : base(caption) {
        }
        public ToggleFontDoubleUnderlineItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }
        /// <summary>
        /// The ToggleFontDoubleUnderline id gives this item its own command.
        /// </summary>
        protected internal override RichEditCommandId CommandId { get { return Commands.RichEditCommandId.ToggleFontDoubleUnderline; } }
    }

    /// <summary>
    /// Single strikeout toggle item.
    /// </summary>
    public class ToggleFontStrikeoutItem : RichEditFormattingCheckItemBase {
        public ToggleFontStrikeoutItem()
            : base() {
        }
        public ToggleFontStrikeoutItem(DevExpress.XtraBars.BarManager manager)
            : base(manager) {
        }
        public ToggleFontStrikeoutItem(string caption)
            : base(caption) {
        }
        public ToggleFontStrikeoutItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }
        /// <summary>
        /// ToggleFontStrikeout is an id separate from the double strikeout one.
        /// </summary>
        protected internal override RichEditCommandId CommandId { get { return Commands.RichEditCommandId.ToggleFontStrikeout; } }
    }

    /// <summary>
    /// Double strikeout toggle item, kept apart from the single strikeout item.
    /// </summary>
    public class ToggleFontDoubleStrikeoutItem : RichEditFormattingCheckItemBase {
        public ToggleFontDoubleStrikeoutItem()
            : base() {
        }
        public ToggleFontDoubleStrikeoutItem(DevExpress.XtraBars.BarManager manager)
            : base(manager) {
        }
        public ToggleFontDoubleStrikeoutItem(string caption)
            : base(caption) {
        }
        public ToggleFontDoubleStrikeoutItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }
        /// <summary>
        /// The ToggleFontDoubleStrikeout id selects its own command.
        /// </summary>
        protected internal override RichEditCommandId CommandId { get { return Commands.RichEditCommandId.ToggleFontDoubleStrikeout; } }
    }

    /// <summary>
    /// Superscript toggle item. It is paired with the subscript item in the builder's list.
    /// </summary>
    public class ToggleFontSuperscriptItem : RichEditFormattingCheckItemBase {
        public ToggleFontSuperscriptItem()
            : base() {
        }
        public ToggleFontSuperscriptItem(DevExpress.XtraBars.BarManager manager)
            : base(manager) {
        }
        public ToggleFontSuperscriptItem(string caption)
            : base(caption) {
        }
        public ToggleFontSuperscriptItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }
        /// <summary>
        /// The ToggleFontSuperscript id selects the superscript command.
        /// </summary>
        protected internal override RichEditCommandId CommandId { get { return Commands.RichEditCommandId.ToggleFontSuperscript; } }
    }

    /// <summary>
    /// Subscript toggle item, the last of the eight toggles added by RichEditFontItemBuilder.
    /// </summary>
    public class ToggleFontSubscriptItem : RichEditFormattingCheckItemBase {
        public ToggleFontSubscriptItem()
            : base() {
        }
        public ToggleFontSubscriptItem(DevExpress.XtraBars.BarManager manager)
            : base(manager) {
        }
        public ToggleFontSubscriptItem(string caption)
            : base(caption) {
        }
        public ToggleFontSubscriptItem(DevExpress.XtraBars.BarManager manager, string caption)
            : base(manager, caption) {
        }
        /// <summary>
        /// The ToggleFontSubscript id selects the subscript command.
        /// </summary>
        protected internal override RichEditCommandId CommandId { get { return Commands.RichEditCommandId.ToggleFontSubscript; } }
    }
}
