/*
 * Provides an abstract ribbon page category base for the rich edit UI, together with the header
 * and footer tools category, whose caption is taken from the localizer.
 */
using System.Text;
using DevExpress.XtraBars.Commands.Ribbon;
using DevExpress.XtraRichEdit.Localization;

namespace DevExpress.XtraRichEdit.UI {
    #region RichEditRibbonPageCategory (abstract class)
    public abstract class RichEditRibbonPageCategory : CommandBasedRibbonPageCategory {
        public RichEditRibbonPageCategory() {
            // DefaultText is virtual, so this constructor already gets the subclass's localized
            // caption.
            Text = DefaultText;
        }
        /// <summary>
        /// Re-reads the caption through UpdateText, for example after the localized strings change.
        /// </summary>
        public void Update() {
            UpdateText();
        }
    }
    #endregion
    
    #region HeaderFooterToolsRibbonPageCategory
    public class HeaderFooterToolsRibbonPageCategory : RichEditRibbonPageCategory {
        public override string DefaultText { get { return RichEditExtensionsLocalizer.GetString(RichEditExtensionsStringId.Caption_PageCategoryHeaderFooterTools); } }
    }
    #endregion
}
