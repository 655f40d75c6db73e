/*
 * Builds the default list of font formatting bar items, in the order they are added. The text case
 * item is added to the list first, and its three case-changing items are then attached to it as
 * children rather than added as top-level items.
 */
using System.Collections.Generic;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Commands;

namespace DevExpress.XtraRichEdit.UI {
    public class RichEditFontItemBuilder : CommandBasedBarItemBuilder {
        public override void PopulateItems(List<BarItem> items) {
            items.Add(new ChangeFontNameItem());
            items.Add(new ChangeFontSizeItem());
            items.Add(new ChangeFontColorItem());
            items.Add(new ChangeFontBackColorItem());
            items.Add(new ToggleFontBoldItem());
            items.Add(new ToggleFontItalicItem());
            items.Add(new ToggleFontUnderlineItem());
            items.Add(new ToggleFontDoubleUnderlineItem());
            items.Add(new ToggleFontStrikeoutItem());
            items.Add(new ToggleFontDoubleStrikeoutItem());
            items.Add(new ToggleFontSuperscriptItem());
            items.Add(new ToggleFontSubscriptItem());

            // Only the case item itself goes into the list. Its three children are reached through
            // AddBarItem.
            ChangeTextCaseItem changeTextCaseItem = new ChangeTextCaseItem();
            items.Add(changeTextCaseItem);
            changeTextCaseItem.AddBarItem(new MakeTextUpperCaseItem());
            changeTextCaseItem.AddBarItem(new MakeTextLowerCaseItem());
            changeTextCaseItem.AddBarItem(new ToggleTextCaseItem());
            
            items.Add(new FontSizeIncreaseItem());
            items.Add(new FontSizeDecreaseItem());
            items.Add(new ClearFormattingItem());
            items.Add(new ShowFontFormItem());
        }
    }
}
