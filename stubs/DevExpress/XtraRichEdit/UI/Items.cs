// Stands for the DevExpress.XtraRichEdit.UI bar items that RichEditForm names and the program does
// not hold: each reports the RichEditCommandId of its command (Commands.cs), which the stand-in
// RichEditControl runs when the item is clicked, or shows disabled where a RichTextBox cannot do it.
// Toggle, Set and SwitchTo items are check items (pressed while their state holds); the Change…
// and InsertBreak items are drop-down menus of other items; ChangeFontSizeItem and ChangeStyleItem
// are edit items.
using DevExpress.Utils.Commands;
using DevExpress.XtraBars;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraRichEdit.Commands;

namespace DevExpress.XtraRichEdit.UI
{
    /// <summary>
    /// The edit items of this file, bound to the control as the program's RichEditFormattingEditItemBase
    /// binds its items (that class lies in the program, out of the stand-ins' reach): a new value
    /// runs the command, the control's UpdateUI shows the selection's value.
    /// </summary>
    public abstract class RichEditStandInEditItem<T> : DevExpress.XtraBars.Commands.CommandBasedBarEditItem<T>, IRichEditControlBarItem
    {
        private RichEditControl richEditControl;

        public RichEditControl RichEditControl
        {
            get { return richEditControl; }
            set
            {
                if (richEditControl != null)
                    richEditControl.UpdateUI -= OnRichEditControlUpdateUI;
                richEditControl = value;
                if (richEditControl != null)
                    richEditControl.UpdateUI += OnRichEditControlUpdateUI;
                UpdateItemVisibility();
            }
        }

        private void OnRichEditControlUpdateUI(object sender, System.EventArgs e)
        {
            UpdateItemVisibility();
        }

        protected override void InvokeCommand()
        {
            if (richEditControl == null)
                return;
            base.InvokeCommand();
            richEditControl.Focus();
        }
    }

    public class AddSpacingAfterParagraphItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.AddSpacingAfterParagraph; } }
    }

    public class AddSpacingBeforeParagraphItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.AddSpacingBeforeParagraph; } }
    }

    /// <summary>The font size box: a new size runs ChangeFontSizeCommand.</summary>
    public class ChangeFontSizeItem : RichEditStandInEditItem<float>
    {
        protected override Command CreateCommand()
        {
            return RichEditControl == null ? null : new ChangeFontSizeCommand(RichEditControl);
        }

        protected override RepositoryItem CreateEdit()
        {
            return new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit();
        }
    }

    public class ChangeParagraphLineSpacingItem : RichEditFormattingSubItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ChangeParagraphLineSpacingPlaceholder; } }
    }

    public class ChangeSectionColumnsItem : RichEditFormattingSubItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ChangeSectionColumnsPlaceholder; } }
    }

    public class ChangeSectionLineNumberingItem : RichEditFormattingSubItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ChangeSectionLineNumberingPlaceholder; } }
    }

    public class ChangeSectionPageMarginsItem : RichEditFormattingSubItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ChangeSectionPageMarginsPlaceholder; } }
    }

    public class ChangeSectionPageOrientationItem : RichEditFormattingSubItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ChangeSectionPageOrientationPlaceholder; } }
    }

    public class ChangeSectionPaperKindItem : RichEditFormattingSubItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ChangeSectionPaperKindPlaceholder; } }
    }

    /// <summary>The paragraph style box (a RichTextBox has no styles: it stays disabled).</summary>
    public class ChangeStyleItem : RichEditStandInEditItem<string>
    {
        protected override Command CreateCommand()
        {
            return RichEditControl == null ? null : RichEditControl.CreateCommand(RichEditCommandId.ChangeStyle);
        }
    }

    public class ClearFormattingItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ClearFormatting; } }
    }

    public class CopyItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.CopySelection; } }
    }

    public class CutItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.CutSelection; } }
    }

    public class DecreaseIndentItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.DecrementIndent; } }
    }

    public class EditPageFooterItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.EditPageFooter; } }
    }

    public class EditPageHeaderItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.EditPageHeader; } }
    }

    public class FileNewItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.FileNew; } }
    }

    public class FileOpenItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.FileOpen; } }
    }

    public class FileSaveAsItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.FileSaveAs; } }
    }

    public class FileSaveItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.FileSave; } }
    }

    public class FindItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.Find; } }
    }

    public class FontSizeDecreaseItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.DecreaseFontSize; } }
    }

    public class FontSizeIncreaseItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.IncreaseFontSize; } }
    }

    public class IncreaseIndentItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.IncrementIndent; } }
    }

    public class InsertBookmarkItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ShowBookmarkForm; } }
    }

    public class InsertBreakItem : RichEditFormattingSubItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.InsertBreakPlaceholder; } }
    }

    public class InsertColumnBreakItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.InsertColumnBreak; } }
    }

    public class InsertHyperlinkItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ShowHyperlinkForm; } }
    }

    public class InsertPageBreakItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.InsertPageBreak; } }
    }

    public class InsertPageCountItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.InsertPageCountField; } }
    }

    public class InsertPageNumberItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.InsertPageNumberField; } }
    }

    public class InsertPictureItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.InsertPicture; } }
    }

    public class InsertSectionBreakEvenPageItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.InsertSectionBreakEvenPage; } }
    }

    public class InsertSectionBreakNextPageItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.InsertSectionBreakNextPage; } }
    }

    public class InsertSectionBreakOddPageItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.InsertSectionBreakOddPage; } }
    }

    public class InsertSymbolItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ShowSymbolForm; } }
    }

    public class InsertTableItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.InsertTable; } }
    }

    public class MakeTextLowerCaseItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.MakeTextLowerCase; } }
    }

    public class MakeTextUpperCaseItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.MakeTextUpperCase; } }
    }

    public class PasteItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.PasteSelection; } }
    }

    public class PasteSpecialItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ShowPasteSpecialForm; } }
    }

    public class PrintItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.Print; } }
    }

    public class PrintPreviewItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.PrintPreview; } }
    }

    public class QuickPrintItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.QuickPrint; } }
    }

    public class RedoItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.Redo; } }
    }

    public class RemoveSpacingAfterParagraphItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.RemoveSpacingAfterParagraph; } }
    }

    public class RemoveSpacingBeforeParagraphItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.RemoveSpacingBeforeParagraph; } }
    }

    public class ReplaceItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.Replace; } }
    }

    public class SetDoubleParagraphSpacingItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SetDoubleParagraphSpacing; } }
    }

    public class SetLandscapePageOrientationItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SetLandscapePageOrientation; } }
    }

    public class SetPortraitPageOrientationItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SetPortraitPageOrientation; } }
    }

    public class SetSectionLineNumberingContinuousItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SetSectionLineNumberingContinuous; } }
    }

    public class SetSectionLineNumberingNoneItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SetSectionLineNumberingNone; } }
    }

    public class SetSectionLineNumberingRestartNewPageItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SetSectionLineNumberingRestartNewPage; } }
    }

    public class SetSectionLineNumberingRestartNewSectionItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SetSectionLineNumberingRestartNewSection; } }
    }

    public class SetSectionOneColumnItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SetSectionOneColumn; } }
    }

    public class SetSectionThreeColumnsItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SetSectionThreeColumns; } }
    }

    public class SetSectionTwoColumnsItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SetSectionTwoColumns; } }
    }

    public class SetSesquialteralParagraphSpacingItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SetSesquialteralParagraphSpacing; } }
    }

    public class SetSingleParagraphSpacingItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SetSingleParagraphSpacing; } }
    }

    public class ShowColumnsSetupFormItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ShowColumnsSetupForm; } }
    }

    public class ShowFontFormItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ShowFontForm; } }
    }

    public class ShowLineNumberingFormItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ShowLineNumberingForm; } }
    }

    public class ShowLineSpacingFormItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ShowLineSpacingForm; } }
    }

    public class ShowParagraphFormItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ShowParagraphForm; } }
    }

    public class SwitchToDraftViewItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SwitchToDraftView; } }
    }

    public class SwitchToPrintLayoutViewItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SwitchToPrintLayoutView; } }
    }

    public class SwitchToSimpleViewItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.SwitchToSimpleView; } }
    }

    public class ToggleBulletedListItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ToggleBulletedListItem; } }
    }

    public class ToggleMultiLevelListItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ToggleMultiLevelListItem; } }
    }

    public class ToggleNumberingListItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ToggleNumberingListItem; } }
    }

    public class ToggleParagraphAlignmentCenterItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ToggleParagraphAlignmentCenter; } }
    }

    public class ToggleParagraphAlignmentJustifyItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ToggleParagraphAlignmentJustify; } }
    }

    public class ToggleParagraphAlignmentLeftItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ToggleParagraphAlignmentLeft; } }
    }

    public class ToggleParagraphAlignmentRightItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ToggleParagraphAlignmentRight; } }
    }

    public class ToggleParagraphSuppressLineNumbersItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ToggleParagraphSuppressLineNumbers; } }
    }

    public class ToggleShowHorizontalRulerItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ToggleShowHorizontalRuler; } }
    }

    public class ToggleShowVerticalRulerItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ToggleShowVerticalRuler; } }
    }

    public class ToggleShowWhitespaceItem : RichEditFormattingCheckItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ToggleShowWhitespace; } }
    }

    public class ToggleTextCaseItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ToggleTextCase; } }
    }

    public class UndoItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.Undo; } }
    }

    public class ZoomInItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ZoomIn; } }
    }

    public class ZoomOutItem : RichEditFormattingButtonItemBase
    {
        protected internal override RichEditCommandId CommandId { get { return RichEditCommandId.ZoomOut; } }
    }
}
