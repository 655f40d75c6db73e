using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraBars;

internal sealed class RichEditForm : DevExpress.XtraEditors.XtraUserControl {
     private IContainer components;
    private DevExpress.XtraBars.BarManager barManager1;
    private DevExpress.XtraRichEdit.UI.FileNewItem fileNewItem1;
    private DevExpress.XtraRichEdit.UI.FileOpenItem fileOpenItem1;
    private DevExpress.XtraRichEdit.UI.FileSaveItem fileSaveItem1;
    private DevExpress.XtraRichEdit.UI.FileSaveAsItem fileSaveAsItem1;
    private DevExpress.XtraRichEdit.UI.QuickPrintItem quickPrintItem1;
    private DevExpress.XtraRichEdit.UI.PrintItem printItem1;
    private DevExpress.XtraRichEdit.UI.PrintPreviewItem printPreviewItem1;
    private DevExpress.XtraRichEdit.UI.UndoItem undoItem1;
    private DevExpress.XtraRichEdit.UI.RedoItem redoItem1;
    private DevExpress.XtraRichEdit.UI.CutItem cutItem1;
    private DevExpress.XtraRichEdit.UI.CopyItem copyItem1;
    private DevExpress.XtraRichEdit.UI.PasteItem pasteItem1;
    private DevExpress.XtraRichEdit.UI.PasteSpecialItem pasteSpecialItem1;
    private DevExpress.XtraRichEdit.UI.ChangeFontNameItem fontName;
    private DevExpress.XtraEditors.Repository.RepositoryItemFontEdit repositoryItemFontEdit1;
    private DevExpress.XtraRichEdit.UI.ChangeFontSizeItem fontSize;
    private DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit repositoryItemRichEditFontSizeEdit1;
    private DevExpress.XtraRichEdit.UI.ChangeFontColorItem fontColor;
    private DevExpress.XtraRichEdit.UI.ChangeFontBackColorItem fontBackColor;
    private DevExpress.XtraRichEdit.UI.ToggleFontBoldItem makeTextBold;
    private DevExpress.XtraRichEdit.UI.ToggleFontItalicItem makeTextItalic;
    private DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem makeTextUnderline;
    private DevExpress.XtraRichEdit.UI.ToggleFontDoubleUnderlineItem toggleFontDoubleUnderline;
    private DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem toggleFontStrikeout;
    private DevExpress.XtraRichEdit.UI.ToggleFontDoubleStrikeoutItem toggleFontDoubleStrikeout;
    private DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem toggleFontSuperscript;
    private DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem toggleFontSubscript;
    private DevExpress.XtraRichEdit.UI.ChangeTextCaseItem changeTextCase;
    private DevExpress.XtraRichEdit.UI.MakeTextUpperCaseItem makeTextUpperCase;
    private DevExpress.XtraRichEdit.UI.MakeTextLowerCaseItem makeTextLowerCase;
    private DevExpress.XtraRichEdit.UI.ToggleTextCaseItem toggleTextCase;
    private DevExpress.XtraRichEdit.UI.FontSizeIncreaseItem fontSizeIncrease;
    private DevExpress.XtraRichEdit.UI.FontSizeDecreaseItem fontSizeDecrease;
    private DevExpress.XtraRichEdit.UI.ClearFormattingItem clearFormatting;
    private DevExpress.XtraRichEdit.UI.ShowFontFormItem showFontForm;
    private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentLeftItem toggleParagraphAlignmentLeft;
    private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentCenterItem toggleParagraphAlignmentCenter;
    private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentRightItem toggleParagraphAlignmentRight;
    private DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyItem toggleParagraphAlignmentJustify;
    private DevExpress.XtraRichEdit.UI.ChangeParagraphLineSpacingItem changeParagraphLineSpacing;
    private DevExpress.XtraRichEdit.UI.SetSingleParagraphSpacingItem setSingleParagraphSpacing;
    private DevExpress.XtraRichEdit.UI.SetSesquialteralParagraphSpacingItem setSesquialteralParagraphSpacing;
    private DevExpress.XtraRichEdit.UI.SetDoubleParagraphSpacingItem setDoubleParagraphSpacing;
    private DevExpress.XtraRichEdit.UI.ShowLineSpacingFormItem showLineSpacingForm;
    private DevExpress.XtraRichEdit.UI.AddSpacingBeforeParagraphItem addSpacingBeforeParagraph;
    private DevExpress.XtraRichEdit.UI.RemoveSpacingBeforeParagraphItem removeSpacingBeforeParagraph;
    private DevExpress.XtraRichEdit.UI.AddSpacingAfterParagraphItem addSpacingAfterParagraph;
    private DevExpress.XtraRichEdit.UI.RemoveSpacingAfterParagraphItem removeSpacingAfterParagraph;
    private DevExpress.XtraRichEdit.UI.ToggleBulletedListItem toggleBulletedList;
    private DevExpress.XtraRichEdit.UI.ToggleNumberingListItem toggleNumberingList;
    private DevExpress.XtraRichEdit.UI.ToggleMultiLevelListItem toggleMultiLevelList;
    private DevExpress.XtraRichEdit.UI.DecreaseIndentItem decreaseIndent;
    private DevExpress.XtraRichEdit.UI.IncreaseIndentItem increaseIndent;
    private DevExpress.XtraRichEdit.UI.ToggleShowWhitespaceItem toggleShowWhitespace;
    private DevExpress.XtraRichEdit.UI.ShowParagraphFormItem showParagraphForm;
    private DevExpress.XtraRichEdit.UI.ChangeStyleItem changeStyle;
    private DevExpress.XtraRichEdit.Design.RepositoryItemRichEditStyleEdit repositoryItemRichEditStyleEdit1;
    private DevExpress.XtraRichEdit.UI.FindItem find;
    private DevExpress.XtraRichEdit.UI.ReplaceItem replace;
    private DevExpress.XtraBars.BarDockControl barDockControlTop;
    private DevExpress.XtraBars.BarDockControl barDockControlBottom;
    private DevExpress.XtraBars.BarDockControl barDockControlLeft;
    private DevExpress.XtraBars.BarDockControl barDockControlRight;
    public DevExpress.XtraRichEdit.RichEditControl Editor;
    private DevExpress.XtraRichEdit.UI.InsertHyperlinkItem insertHyperlink;
    private DevExpress.XtraRichEdit.UI.InsertPictureItem insertPicture;
    private DevExpress.XtraRichEdit.UI.InsertPageBreakItem insertPageBreak;
    private DevExpress.XtraRichEdit.UI.InsertTableItem insertTable;
    private DevExpress.XtraRichEdit.UI.InsertBookmarkItem insertBookmark;
    private DevExpress.XtraRichEdit.UI.EditPageHeaderItem editPageHeader;
    private DevExpress.XtraRichEdit.UI.EditPageFooterItem editPageFooter;
    private DevExpress.XtraRichEdit.UI.InsertPageNumberItem insertPageNumber;
    private DevExpress.XtraRichEdit.UI.InsertPageCountItem insertPageCount;
    private DevExpress.XtraRichEdit.UI.InsertSymbolItem insertSymbol;
    public DevExpress.XtraRichEdit.UI.RichEditBarController BarController;
    private SaveFileDialog saveFileDialog1;
    public DevExpress.XtraBars.BarButtonItem ExportPdfButton;
    private DevExpress.XtraRichEdit.UI.ChangeSectionPageMarginsItem changeSectionPageMargins;
    private DevExpress.XtraRichEdit.UI.SetNormalSectionPageMarginsItem setNormalSectionPageMargins;
    private DevExpress.XtraRichEdit.UI.SetNarrowSectionPageMarginsItem setNarrowSectionPageMargins;
    private DevExpress.XtraRichEdit.UI.SetModerateSectionPageMarginsItem setModerateSectionPageMargins;
    private DevExpress.XtraRichEdit.UI.SetWideSectionPageMarginsItem setWideSectionPageMargins;
    private DevExpress.XtraRichEdit.UI.ChangeSectionPageOrientationItem changeSectionPageOrientation;
    private DevExpress.XtraRichEdit.UI.SetPortraitPageOrientationItem setPortraitPageOrientation;
    private DevExpress.XtraRichEdit.UI.SetLandscapePageOrientationItem setLandscapePageOrientation;
    private DevExpress.XtraRichEdit.UI.ChangeSectionPaperKindItem changeSectionPaperKind;
    private DevExpress.XtraRichEdit.UI.ChangeSectionColumnsItem changeSectionColumns;
    private DevExpress.XtraRichEdit.UI.SetSectionOneColumnItem setSectionOneColumn;
    private DevExpress.XtraRichEdit.UI.SetSectionTwoColumnsItem setSectionTwoColumns;
    private DevExpress.XtraRichEdit.UI.SetSectionThreeColumnsItem setSectionThreeColumns;
    private DevExpress.XtraRichEdit.UI.ShowColumnsSetupFormItem showColumnsSetupForm;
    private DevExpress.XtraRichEdit.UI.InsertBreakItem insertBreak;
    private DevExpress.XtraRichEdit.UI.InsertPageBreakItem insertPageBreak1;
    private DevExpress.XtraRichEdit.UI.InsertColumnBreakItem insertColumnBreak;
    private DevExpress.XtraRichEdit.UI.InsertSectionBreakNextPageItem insertSectionBreakNextPage;
    private DevExpress.XtraRichEdit.UI.InsertSectionBreakEvenPageItem insertSectionBreakEvenPage;
    private DevExpress.XtraRichEdit.UI.InsertSectionBreakOddPageItem insertSectionBreakOddPage;
    private DevExpress.XtraRichEdit.UI.ChangeSectionLineNumberingItem changeSectionLineNumbering;
    private DevExpress.XtraRichEdit.UI.SetSectionLineNumberingNoneItem setSectionLineNumberingNone;
    private DevExpress.XtraRichEdit.UI.SetSectionLineNumberingContinuousItem setSectionLineNumberingContinuous;
    private DevExpress.XtraRichEdit.UI.SetSectionLineNumberingRestartNewPageItem setSectionLineNumberingRestartNewPage;
    private DevExpress.XtraRichEdit.UI.SetSectionLineNumberingRestartNewSectionItem setSectionLineNumberingRestartNewSection;
    private DevExpress.XtraRichEdit.UI.ToggleParagraphSuppressLineNumbersItem toggleParagraphSuppressLineNumbers;
    private DevExpress.XtraRichEdit.UI.ShowLineNumberingFormItem showLineNumberingForm;
    private DevExpress.XtraRichEdit.UI.SwitchToSimpleViewItem switchToSimpleView;
    private DevExpress.XtraRichEdit.UI.SwitchToDraftViewItem switchToDraftView;
    private DevExpress.XtraRichEdit.UI.SwitchToPrintLayoutViewItem switchToPrintLayoutView;
    private DevExpress.XtraRichEdit.UI.ToggleShowHorizontalRulerItem toggleShowHorizontalRuler;
    private DevExpress.XtraRichEdit.UI.ToggleShowVerticalRulerItem toggleShowVerticalRuler;
    private DevExpress.XtraRichEdit.UI.ZoomOutItem zoomOut;
    private DevExpress.XtraRichEdit.UI.ZoomInItem zoomIn;
    private Bar formattingBar;

    public RichEditForm() {
        InitializeComponent();
    }

    public bool IsFormattingBarVisible() {
        return formattingBar.Visible;
    }

    public void SetFormattingBarVisible(bool visible) {
        formattingBar.Visible = visible;
    }
    private void ExportPdfButton_ItemClick(object sender, ItemClickEventArgs e) {
        if (saveFileDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
             Editor.ExportToPdf(saveFileDialog1.FileName);
        }
    }
    private void RichEditForm_Load(object sender, System.EventArgs e) {

    }
    protected override void Dispose(bool disposing) {
        if (disposing && (components != null))
            components.Dispose();
        base.Dispose(disposing);
    }
    private void InitializeComponent() {
        DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RichEditForm));
        DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem18 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem19 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem20 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
        DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
        DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
        this.Editor = new DevExpress.XtraRichEdit.RichEditControl();
        this.components = new System.ComponentModel.Container();
        this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
        this.formattingBar = new DevExpress.XtraBars.Bar();
        this.fontName = new DevExpress.XtraRichEdit.UI.ChangeFontNameItem();
        this.repositoryItemFontEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemFontEdit();
        this.fontSize = new DevExpress.XtraRichEdit.UI.ChangeFontSizeItem();
        this.repositoryItemRichEditFontSizeEdit1 = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditFontSizeEdit();
        this.fontColor = new DevExpress.XtraRichEdit.UI.ChangeFontColorItem();
        this.fontBackColor = new DevExpress.XtraRichEdit.UI.ChangeFontBackColorItem();
        this.makeTextBold = new DevExpress.XtraRichEdit.UI.ToggleFontBoldItem();
        this.makeTextItalic = new DevExpress.XtraRichEdit.UI.ToggleFontItalicItem();
        this.makeTextUnderline = new DevExpress.XtraRichEdit.UI.ToggleFontUnderlineItem();
        this.toggleFontStrikeout = new DevExpress.XtraRichEdit.UI.ToggleFontStrikeoutItem();
        this.toggleParagraphAlignmentLeft = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentLeftItem();
        this.toggleParagraphAlignmentCenter = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentCenterItem();
        this.toggleParagraphAlignmentRight = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentRightItem();
        this.toggleParagraphAlignmentJustify = new DevExpress.XtraRichEdit.UI.ToggleParagraphAlignmentJustifyItem();
        this.toggleBulletedList = new DevExpress.XtraRichEdit.UI.ToggleBulletedListItem();
        this.toggleNumberingList = new DevExpress.XtraRichEdit.UI.ToggleNumberingListItem();
        this.clearFormatting = new DevExpress.XtraRichEdit.UI.ClearFormattingItem();
        this.insertHyperlink = new DevExpress.XtraRichEdit.UI.InsertHyperlinkItem();
        this.insertPicture = new DevExpress.XtraRichEdit.UI.InsertPictureItem();
        this.undoItem1 = new DevExpress.XtraRichEdit.UI.UndoItem();
        this.redoItem1 = new DevExpress.XtraRichEdit.UI.RedoItem();
        this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
        this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
        this.fileNewItem1 = new DevExpress.XtraRichEdit.UI.FileNewItem();
        this.fileOpenItem1 = new DevExpress.XtraRichEdit.UI.FileOpenItem();
        this.fileSaveItem1 = new DevExpress.XtraRichEdit.UI.FileSaveItem();
        this.fileSaveAsItem1 = new DevExpress.XtraRichEdit.UI.FileSaveAsItem();
        this.quickPrintItem1 = new DevExpress.XtraRichEdit.UI.QuickPrintItem();
        this.printItem1 = new DevExpress.XtraRichEdit.UI.PrintItem();
        this.printPreviewItem1 = new DevExpress.XtraRichEdit.UI.PrintPreviewItem();
        this.cutItem1 = new DevExpress.XtraRichEdit.UI.CutItem();
        this.copyItem1 = new DevExpress.XtraRichEdit.UI.CopyItem();
        this.pasteItem1 = new DevExpress.XtraRichEdit.UI.PasteItem();
        this.pasteSpecialItem1 = new DevExpress.XtraRichEdit.UI.PasteSpecialItem();
        this.toggleFontDoubleUnderline = new DevExpress.XtraRichEdit.UI.ToggleFontDoubleUnderlineItem();
        this.toggleFontDoubleStrikeout = new DevExpress.XtraRichEdit.UI.ToggleFontDoubleStrikeoutItem();
        this.toggleFontSuperscript = new DevExpress.XtraRichEdit.UI.ToggleFontSuperscriptItem();
        this.toggleFontSubscript = new DevExpress.XtraRichEdit.UI.ToggleFontSubscriptItem();
        this.changeTextCase = new DevExpress.XtraRichEdit.UI.ChangeTextCaseItem();
        this.makeTextUpperCase = new DevExpress.XtraRichEdit.UI.MakeTextUpperCaseItem();
        this.makeTextLowerCase = new DevExpress.XtraRichEdit.UI.MakeTextLowerCaseItem();
        this.toggleTextCase = new DevExpress.XtraRichEdit.UI.ToggleTextCaseItem();
        this.fontSizeIncrease = new DevExpress.XtraRichEdit.UI.FontSizeIncreaseItem();
        this.fontSizeDecrease = new DevExpress.XtraRichEdit.UI.FontSizeDecreaseItem();
        this.showFontForm = new DevExpress.XtraRichEdit.UI.ShowFontFormItem();
        this.changeParagraphLineSpacing = new DevExpress.XtraRichEdit.UI.ChangeParagraphLineSpacingItem();
        this.setSingleParagraphSpacing = new DevExpress.XtraRichEdit.UI.SetSingleParagraphSpacingItem();
        this.setSesquialteralParagraphSpacing = new DevExpress.XtraRichEdit.UI.SetSesquialteralParagraphSpacingItem();
        this.setDoubleParagraphSpacing = new DevExpress.XtraRichEdit.UI.SetDoubleParagraphSpacingItem();
        this.showLineSpacingForm = new DevExpress.XtraRichEdit.UI.ShowLineSpacingFormItem();
        this.addSpacingBeforeParagraph = new DevExpress.XtraRichEdit.UI.AddSpacingBeforeParagraphItem();
        this.removeSpacingBeforeParagraph = new DevExpress.XtraRichEdit.UI.RemoveSpacingBeforeParagraphItem();
        this.addSpacingAfterParagraph = new DevExpress.XtraRichEdit.UI.AddSpacingAfterParagraphItem();
        this.removeSpacingAfterParagraph = new DevExpress.XtraRichEdit.UI.RemoveSpacingAfterParagraphItem();
        this.toggleMultiLevelList = new DevExpress.XtraRichEdit.UI.ToggleMultiLevelListItem();
        this.decreaseIndent = new DevExpress.XtraRichEdit.UI.DecreaseIndentItem();
        this.increaseIndent = new DevExpress.XtraRichEdit.UI.IncreaseIndentItem();
        this.toggleShowWhitespace = new DevExpress.XtraRichEdit.UI.ToggleShowWhitespaceItem();
        this.showParagraphForm = new DevExpress.XtraRichEdit.UI.ShowParagraphFormItem();
        this.changeStyle = new DevExpress.XtraRichEdit.UI.ChangeStyleItem();
        this.repositoryItemRichEditStyleEdit1 = new DevExpress.XtraRichEdit.Design.RepositoryItemRichEditStyleEdit();
        this.find = new DevExpress.XtraRichEdit.UI.FindItem();
        this.replace = new DevExpress.XtraRichEdit.UI.ReplaceItem();
        this.insertPageBreak = new DevExpress.XtraRichEdit.UI.InsertPageBreakItem();
        this.insertTable = new DevExpress.XtraRichEdit.UI.InsertTableItem();
        this.insertBookmark = new DevExpress.XtraRichEdit.UI.InsertBookmarkItem();
        this.editPageHeader = new DevExpress.XtraRichEdit.UI.EditPageHeaderItem();
        this.editPageFooter = new DevExpress.XtraRichEdit.UI.EditPageFooterItem();
        this.insertPageNumber = new DevExpress.XtraRichEdit.UI.InsertPageNumberItem();
        this.insertPageCount = new DevExpress.XtraRichEdit.UI.InsertPageCountItem();
        this.insertSymbol = new DevExpress.XtraRichEdit.UI.InsertSymbolItem();
        this.ExportPdfButton = new DevExpress.XtraBars.BarButtonItem();
        this.changeSectionPageMargins = new DevExpress.XtraRichEdit.UI.ChangeSectionPageMarginsItem();
        this.setNormalSectionPageMargins = new DevExpress.XtraRichEdit.UI.SetNormalSectionPageMarginsItem();
        this.setNarrowSectionPageMargins = new DevExpress.XtraRichEdit.UI.SetNarrowSectionPageMarginsItem();
        this.setModerateSectionPageMargins = new DevExpress.XtraRichEdit.UI.SetModerateSectionPageMarginsItem();
        this.setWideSectionPageMargins = new DevExpress.XtraRichEdit.UI.SetWideSectionPageMarginsItem();
        this.changeSectionPageOrientation = new DevExpress.XtraRichEdit.UI.ChangeSectionPageOrientationItem();
        this.setPortraitPageOrientation = new DevExpress.XtraRichEdit.UI.SetPortraitPageOrientationItem();
        this.setLandscapePageOrientation = new DevExpress.XtraRichEdit.UI.SetLandscapePageOrientationItem();
        this.changeSectionPaperKind = new DevExpress.XtraRichEdit.UI.ChangeSectionPaperKindItem();
        this.changeSectionColumns = new DevExpress.XtraRichEdit.UI.ChangeSectionColumnsItem();
        this.setSectionOneColumn = new DevExpress.XtraRichEdit.UI.SetSectionOneColumnItem();
        this.setSectionTwoColumns = new DevExpress.XtraRichEdit.UI.SetSectionTwoColumnsItem();
        this.setSectionThreeColumns = new DevExpress.XtraRichEdit.UI.SetSectionThreeColumnsItem();
        this.showColumnsSetupForm = new DevExpress.XtraRichEdit.UI.ShowColumnsSetupFormItem();
        this.insertBreak = new DevExpress.XtraRichEdit.UI.InsertBreakItem();
        this.insertPageBreak1 = new DevExpress.XtraRichEdit.UI.InsertPageBreakItem();
        this.insertColumnBreak = new DevExpress.XtraRichEdit.UI.InsertColumnBreakItem();
        this.insertSectionBreakNextPage = new DevExpress.XtraRichEdit.UI.InsertSectionBreakNextPageItem();
        this.insertSectionBreakEvenPage = new DevExpress.XtraRichEdit.UI.InsertSectionBreakEvenPageItem();
        this.insertSectionBreakOddPage = new DevExpress.XtraRichEdit.UI.InsertSectionBreakOddPageItem();
        this.changeSectionLineNumbering = new DevExpress.XtraRichEdit.UI.ChangeSectionLineNumberingItem();
        this.setSectionLineNumberingNone = new DevExpress.XtraRichEdit.UI.SetSectionLineNumberingNoneItem();
        this.setSectionLineNumberingContinuous = new DevExpress.XtraRichEdit.UI.SetSectionLineNumberingContinuousItem();
        this.setSectionLineNumberingRestartNewPage = new DevExpress.XtraRichEdit.UI.SetSectionLineNumberingRestartNewPageItem();
        this.setSectionLineNumberingRestartNewSection = new DevExpress.XtraRichEdit.UI.SetSectionLineNumberingRestartNewSectionItem();
        this.toggleParagraphSuppressLineNumbers = new DevExpress.XtraRichEdit.UI.ToggleParagraphSuppressLineNumbersItem();
        this.showLineNumberingForm = new DevExpress.XtraRichEdit.UI.ShowLineNumberingFormItem();
        this.switchToSimpleView = new DevExpress.XtraRichEdit.UI.SwitchToSimpleViewItem();
        this.switchToDraftView = new DevExpress.XtraRichEdit.UI.SwitchToDraftViewItem();
        this.switchToPrintLayoutView = new DevExpress.XtraRichEdit.UI.SwitchToPrintLayoutViewItem();
        this.toggleShowHorizontalRuler = new DevExpress.XtraRichEdit.UI.ToggleShowHorizontalRulerItem();
        this.toggleShowVerticalRuler = new DevExpress.XtraRichEdit.UI.ToggleShowVerticalRulerItem();
        this.zoomOut = new DevExpress.XtraRichEdit.UI.ZoomOutItem();
        this.zoomIn = new DevExpress.XtraRichEdit.UI.ZoomInItem();
        this.BarController = new DevExpress.XtraRichEdit.UI.RichEditBarController();
        this.components.Add(this.BarController);
        this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditFontSizeEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditStyleEdit1)).BeginInit();
        ((System.ComponentModel.ISupportInitialize)(this.BarController)).BeginInit();
        this.SuspendLayout();
        // 
        // Editor
        // 
        this.Editor.ActiveViewType = DevExpress.XtraRichEdit.RichEditViewType.Simple;
        this.Editor.Dock = System.Windows.Forms.DockStyle.Fill;
        this.Editor.Location = new System.Drawing.Point(0, 0);
        this.Editor.MenuManager =  barManager1;
        this.Editor.Name = "richEditControl1";
        this.Editor.Options.Behavior.Drag = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
        this.Editor.Options.Behavior.Drop = DevExpress.XtraRichEdit.DocumentCapability.Disabled;
        this.Editor.Size = new System.Drawing.Size(1073, 404);
        this.Editor.TabIndex = 1;
        // 
        // barManager1
        // 
        this.barManager1.AllowCustomization = false;
        this.barManager1.AllowQuickCustomization = false;
        this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
        this.formattingBar});
        this.barManager1.DockControls.Add(this.barDockControlTop);
        this.barManager1.DockControls.Add(this.barDockControlBottom);
        this.barManager1.DockControls.Add(this.barDockControlLeft);
        this.barManager1.DockControls.Add(this.barDockControlRight);
        this.barManager1.Form = this;
        this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
        this.fileNewItem1,
        this.fileOpenItem1,
        this.fileSaveItem1,
        this.fileSaveAsItem1,
        this.quickPrintItem1,
        this.printItem1,
        this.printPreviewItem1,
        this.undoItem1,
        this.redoItem1,
        this.cutItem1,
        this.copyItem1,
        this.pasteItem1,
        this.pasteSpecialItem1,
        this.fontName,
        this.fontSize,
        this.fontColor,
        this.fontBackColor,
        this.makeTextBold,
        this.makeTextItalic,
        this.makeTextUnderline,
        this.toggleFontDoubleUnderline,
        this.toggleFontStrikeout,
        this.toggleFontDoubleStrikeout,
        this.toggleFontSuperscript,
        this.toggleFontSubscript,
        this.changeTextCase,
        this.makeTextUpperCase,
        this.makeTextLowerCase,
        this.toggleTextCase,
        this.fontSizeIncrease,
        this.fontSizeDecrease,
        this.clearFormatting,
        this.showFontForm,
        this.toggleParagraphAlignmentLeft,
        this.toggleParagraphAlignmentCenter,
        this.toggleParagraphAlignmentRight,
        this.toggleParagraphAlignmentJustify,
        this.changeParagraphLineSpacing,
        this.setSingleParagraphSpacing,
        this.setSesquialteralParagraphSpacing,
        this.setDoubleParagraphSpacing,
        this.showLineSpacingForm,
        this.addSpacingBeforeParagraph,
        this.removeSpacingBeforeParagraph,
        this.addSpacingAfterParagraph,
        this.removeSpacingAfterParagraph,
        this.toggleBulletedList,
        this.toggleNumberingList,
        this.toggleMultiLevelList,
        this.decreaseIndent,
        this.increaseIndent,
        this.toggleShowWhitespace,
        this.showParagraphForm,
        this.changeStyle,
        this.find,
        this.replace,
        this.insertPageBreak,
        this.insertTable,
        this.insertPicture,
        this.insertBookmark,
        this.insertHyperlink,
        this.editPageHeader,
        this.editPageFooter,
        this.insertPageNumber,
        this.insertPageCount,
        this.insertSymbol,
        this.ExportPdfButton,
        this.changeSectionPageMargins,
        this.setNormalSectionPageMargins,
        this.setNarrowSectionPageMargins,
        this.setModerateSectionPageMargins,
        this.setWideSectionPageMargins,
        this.changeSectionPageOrientation,
        this.setPortraitPageOrientation,
        this.setLandscapePageOrientation,
        this.changeSectionPaperKind,
        this.changeSectionColumns,
        this.setSectionOneColumn,
        this.setSectionTwoColumns,
        this.setSectionThreeColumns,
        this.showColumnsSetupForm,
        this.insertBreak,
        this.insertPageBreak1,
        this.insertColumnBreak,
        this.insertSectionBreakNextPage,
        this.insertSectionBreakEvenPage,
        this.insertSectionBreakOddPage,
        this.changeSectionLineNumbering,
        this.setSectionLineNumberingNone,
        this.setSectionLineNumberingContinuous,
        this.setSectionLineNumberingRestartNewPage,
        this.setSectionLineNumberingRestartNewSection,
        this.toggleParagraphSuppressLineNumbers,
        this.showLineNumberingForm,
        this.switchToSimpleView,
        this.switchToDraftView,
        this.switchToPrintLayoutView,
        this.toggleShowHorizontalRuler,
        this.toggleShowVerticalRuler,
        this.zoomOut,
        this.zoomIn});
        this.barManager1.MaxItemId = 101;
        ((DevExpress.XtraEditors.Container.ComponentEditorContainer)(this.barManager1)).RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
        this.repositoryItemFontEdit1,
        this.repositoryItemRichEditFontSizeEdit1,
        this.repositoryItemRichEditStyleEdit1});
        // 
        // formattingBar
        // 
        this.formattingBar.BarName = "Formatting";
        this.formattingBar.DockCol = 0;
        this.formattingBar.DockRow = 0;
        this.formattingBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
        this.formattingBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.fontName),
        new DevExpress.XtraBars.LinkPersistInfo(this.fontSize),
        new DevExpress.XtraBars.LinkPersistInfo(this.fontColor),
        new DevExpress.XtraBars.LinkPersistInfo(this.fontBackColor),
        new DevExpress.XtraBars.LinkPersistInfo(this.makeTextBold, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.makeTextItalic),
        new DevExpress.XtraBars.LinkPersistInfo(this.makeTextUnderline),
        new DevExpress.XtraBars.LinkPersistInfo(this.toggleFontStrikeout),
        new DevExpress.XtraBars.LinkPersistInfo(this.toggleParagraphAlignmentLeft, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.toggleParagraphAlignmentCenter),
        new DevExpress.XtraBars.LinkPersistInfo(this.toggleParagraphAlignmentRight),
        new DevExpress.XtraBars.LinkPersistInfo(this.toggleParagraphAlignmentJustify),
        new DevExpress.XtraBars.LinkPersistInfo(this.toggleBulletedList, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.toggleNumberingList),
        new DevExpress.XtraBars.LinkPersistInfo(this.clearFormatting, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.insertHyperlink, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.insertPicture),
        new DevExpress.XtraBars.LinkPersistInfo(this.undoItem1, true),
        new DevExpress.XtraBars.LinkPersistInfo(this.redoItem1)});
        this.formattingBar.OptionsBar.AllowQuickCustomization = false;
        this.formattingBar.OptionsBar.DisableClose = true;
        this.formattingBar.OptionsBar.DisableCustomization = true;
        this.formattingBar.OptionsBar.DrawDragBorder = false;
        this.formattingBar.OptionsBar.UseWholeRow = true;
        this.formattingBar.Text = "Formatting";
        // 
        // fontName
        // 
        this.fontName.Edit = this.repositoryItemFontEdit1;
        this.fontName.Id = 13;
        this.fontName.Name = "fontName";
        toolTipTitleItem1.Text = "Font Name";
        superToolTip1.Items.Add(toolTipTitleItem1);
        this.fontName.SuperTip = superToolTip1;
        // 
        // repositoryItemFontEdit1
        // 
        this.repositoryItemFontEdit1.AutoHeight = false;
        this.repositoryItemFontEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemFontEdit1.Name = "repositoryItemFontEdit1";
        // 
        // fontSize
        // 
        this.fontSize.Edit = this.repositoryItemRichEditFontSizeEdit1;
        this.fontSize.Id = 14;
        this.fontSize.Name = "fontSize";
        toolTipTitleItem2.Text = "Font Size";
        superToolTip2.Items.Add(toolTipTitleItem2);
        this.fontSize.SuperTip = superToolTip2;
        // 
        // repositoryItemRichEditFontSizeEdit1
        // 
        this.repositoryItemRichEditFontSizeEdit1.AutoHeight = false;
        this.repositoryItemRichEditFontSizeEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemRichEditFontSizeEdit1.Control =  Editor;
        this.repositoryItemRichEditFontSizeEdit1.Name = "repositoryItemRichEditFontSizeEdit1";
        // 
        // fontColor
        // 
        this.fontColor.Glyph = ((System.Drawing.Image)(resources.GetObject("fontColor.Glyph")));
        this.fontColor.Id = 15;
        this.fontColor.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("fontColor.LargeGlyph")));
        this.fontColor.Name = "fontColor";
        toolTipTitleItem3.Text = "Font Color|Changes the color of selected text.";
        superToolTip3.Items.Add(toolTipTitleItem3);
        this.fontColor.SuperTip = superToolTip3;
        // 
        // fontBackColor
        // 
        this.fontBackColor.Glyph = ((System.Drawing.Image)(resources.GetObject("fontBackColor.Glyph")));
        this.fontBackColor.Id = 16;
        this.fontBackColor.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("fontBackColor.LargeGlyph")));
        this.fontBackColor.Name = "fontBackColor";
        toolTipTitleItem4.Text = "Text Highlight Color|Changes the background color of selected text.";
        superToolTip4.Items.Add(toolTipTitleItem4);
        this.fontBackColor.SuperTip = superToolTip4;
        // 
        // makeTextBold
        // 
        this.makeTextBold.Glyph = ((System.Drawing.Image)(resources.GetObject("makeTextBold.Glyph")));
        this.makeTextBold.Id = 17;
        this.makeTextBold.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("makeTextBold.LargeGlyph")));
        this.makeTextBold.Name = "makeTextBold";
        toolTipTitleItem5.Text = "Bold|Applies bold formatting to the selection.";
        superToolTip5.Items.Add(toolTipTitleItem5);
        this.makeTextBold.SuperTip = superToolTip5;
        // 
        // makeTextItalic
        // 
        this.makeTextItalic.Glyph = ((System.Drawing.Image)(resources.GetObject("makeTextItalic.Glyph")));
        this.makeTextItalic.Id = 18;
        this.makeTextItalic.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("makeTextItalic.LargeGlyph")));
        this.makeTextItalic.Name = "makeTextItalic";
        toolTipTitleItem6.Text = "Italic";
        superToolTip6.Items.Add(toolTipTitleItem6);
        this.makeTextItalic.SuperTip = superToolTip6;
        // 
        // makeTextUnderline
        // 
        this.makeTextUnderline.Glyph = ((System.Drawing.Image)(resources.GetObject("makeTextUnderline.Glyph")));
        this.makeTextUnderline.Id = 19;
        this.makeTextUnderline.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("makeTextUnderline.LargeGlyph")));
        this.makeTextUnderline.Name = "makeTextUnderline";
        toolTipTitleItem7.Text = "Underline";
        superToolTip7.Items.Add(toolTipTitleItem7);
        this.makeTextUnderline.SuperTip = superToolTip7;
        // 
        // toggleFontStrikeout
        // 
        this.toggleFontStrikeout.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleFontStrikeout.Glyph")));
        this.toggleFontStrikeout.Id = 21;
        this.toggleFontStrikeout.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleFontStrikeout.LargeGlyph")));
        this.toggleFontStrikeout.Name = "toggleFontStrikeout";
        toolTipTitleItem8.Text = "Strikethrough";
        superToolTip8.Items.Add(toolTipTitleItem8);
        this.toggleFontStrikeout.SuperTip = superToolTip8;
        // 
        // toggleParagraphAlignmentLeft
        // 
        this.toggleParagraphAlignmentLeft.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleParagraphAlignmentLeft.Glyph")));
        this.toggleParagraphAlignmentLeft.Id = 33;
        this.toggleParagraphAlignmentLeft.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleParagraphAlignmentLeft.LargeGlyph")));
        this.toggleParagraphAlignmentLeft.Name = "toggleParagraphAlignmentLeft";
        toolTipTitleItem9.Text = "Align Text Left|Aligns text to the left margin.";
        superToolTip9.Items.Add(toolTipTitleItem9);
        this.toggleParagraphAlignmentLeft.SuperTip = superToolTip9;
        // 
        // toggleParagraphAlignmentCenter
        // 
        this.toggleParagraphAlignmentCenter.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleParagraphAlignmentCenter.Glyph")));
        this.toggleParagraphAlignmentCenter.Id = 34;
        this.toggleParagraphAlignmentCenter.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleParagraphAlignmentCenter.LargeGlyph")));
        this.toggleParagraphAlignmentCenter.Name = "toggleParagraphAlignmentCenter";
        toolTipTitleItem10.Text = "Center";
        superToolTip10.Items.Add(toolTipTitleItem10);
        this.toggleParagraphAlignmentCenter.SuperTip = superToolTip10;
        // 
        // toggleParagraphAlignmentRight
        // 
        this.toggleParagraphAlignmentRight.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleParagraphAlignmentRight.Glyph")));
        this.toggleParagraphAlignmentRight.Id = 35;
        this.toggleParagraphAlignmentRight.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleParagraphAlignmentRight.LargeGlyph")));
        this.toggleParagraphAlignmentRight.Name = "toggleParagraphAlignmentRight";
        toolTipTitleItem11.Text = "Align Text Right";
        superToolTip11.Items.Add(toolTipTitleItem11);
        this.toggleParagraphAlignmentRight.SuperTip = superToolTip11;
        // 
        // toggleParagraphAlignmentJustify
        // 
        this.toggleParagraphAlignmentJustify.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleParagraphAlignmentJustify.Glyph")));
        this.toggleParagraphAlignmentJustify.Id = 36;
        this.toggleParagraphAlignmentJustify.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleParagraphAlignmentJustify.LargeGlyph")));
        this.toggleParagraphAlignmentJustify.Name = "toggleParagraphAlignmentJustify";
        toolTipTitleItem12.Text = "Justify";
        superToolTip12.Items.Add(toolTipTitleItem12);
        this.toggleParagraphAlignmentJustify.SuperTip = superToolTip12;
        // 
        // toggleBulletedList
        // 
        this.toggleBulletedList.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleBulletedList.Glyph")));
        this.toggleBulletedList.Id = 46;
        this.toggleBulletedList.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleBulletedList.LargeGlyph")));
        this.toggleBulletedList.Name = "toggleBulletedList";
        toolTipTitleItem13.Text = "Bulleted List";
        superToolTip13.Items.Add(toolTipTitleItem13);
        this.toggleBulletedList.SuperTip = superToolTip13;
        // 
        // toggleNumberingList
        // 
        this.toggleNumberingList.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleNumberingList.Glyph")));
        this.toggleNumberingList.Id = 47;
        this.toggleNumberingList.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleNumberingList.LargeGlyph")));
        this.toggleNumberingList.Name = "toggleNumberingList";
        toolTipTitleItem14.Text = "Numbered List";
        superToolTip14.Items.Add(toolTipTitleItem14);
        this.toggleNumberingList.SuperTip = superToolTip14;
        // 
        // clearFormatting
        // 
        this.clearFormatting.Glyph = ((System.Drawing.Image)(resources.GetObject("clearFormatting.Glyph")));
        this.clearFormatting.Id = 31;
        this.clearFormatting.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("clearFormatting.LargeGlyph")));
        this.clearFormatting.Name = "clearFormatting";
        toolTipTitleItem15.Text = "Clear Formatting";
        superToolTip15.Items.Add(toolTipTitleItem15);
        this.clearFormatting.SuperTip = superToolTip15;
        // 
        // insertHyperlink
        // 
        this.insertHyperlink.Glyph = ((System.Drawing.Image)(resources.GetObject("insertHyperlink.Glyph")));
        this.insertHyperlink.Id = 56;
        this.insertHyperlink.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertHyperlink.LargeGlyph")));
        this.insertHyperlink.Name = "insertHyperlink";
        toolTipTitleItem16.Text = "Insert Hyperlink";
        superToolTip16.Items.Add(toolTipTitleItem16);
        this.insertHyperlink.SuperTip = superToolTip16;
        // 
        // insertPicture
        // 
        this.insertPicture.Glyph = ((System.Drawing.Image)(resources.GetObject("insertPicture.Glyph")));
        this.insertPicture.Id = 57;
        this.insertPicture.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertPicture.LargeGlyph")));
        this.insertPicture.Name = "insertPicture";
        toolTipTitleItem17.Text = "Insert Picture";
        superToolTip17.Items.Add(toolTipTitleItem17);
        this.insertPicture.SuperTip = superToolTip17;
        // 
        // undoItem1
        // 
        this.undoItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("undoItem1.Glyph")));
        this.undoItem1.Id = 7;
        this.undoItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("undoItem1.LargeGlyph")));
        this.undoItem1.Name = "undoItem1";
        toolTipTitleItem18.Text = "Undo";
        superToolTip18.Items.Add(toolTipTitleItem18);
        this.undoItem1.SuperTip = superToolTip18;
        // 
        // redoItem1
        // 
        this.redoItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("redoItem1.Glyph")));
        this.redoItem1.Id = 8;
        this.redoItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("redoItem1.LargeGlyph")));
        this.redoItem1.Name = "redoItem1";
        toolTipTitleItem19.Text = "Redo";
        superToolTip19.Items.Add(toolTipTitleItem19);
        this.redoItem1.SuperTip = superToolTip19;
        // 
        // barDockControlTop
        // 
        this.barDockControlTop.CausesValidation = false;
        this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
        this.barDockControlTop.Location =   new System.Drawing.Point(0, 0);
        this.barDockControlTop.Size =     new System.Drawing.Size(1073, 0);
        // 
        // barDockControlBottom
        // 
        this.barDockControlBottom.CausesValidation = false;
        this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
        this.barDockControlBottom.Location =       new System.Drawing.Point(0, 404);
        this.barDockControlBottom.Size =     new System.Drawing.Size(1073, 31);
        // 
        // barDockControlLeft
        // 
        this.barDockControlLeft.CausesValidation = false;
        this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
        this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
        this.barDockControlLeft.Size =      new System.Drawing.Size(0, 404);
        // 
        // barDockControlRight
        // 
        this.barDockControlRight.CausesValidation = false;
        this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
        this.barDockControlRight.Location = new System.Drawing.Point(1073, 0);
        this.barDockControlRight.Size =      new System.Drawing.Size(0, 404);
        // 
        // fileNewItem1
        // 
        this.fileNewItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("fileNewItem1.Glyph")));
        this.fileNewItem1.Id = 0;
        this.fileNewItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("fileNewItem1.LargeGlyph")));
        this.fileNewItem1.Name = "fileNewItem1";
        // 
        // fileOpenItem1
        // 
        this.fileOpenItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("fileOpenItem1.Glyph")));
        this.fileOpenItem1.Id = 1;
        this.fileOpenItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("fileOpenItem1.LargeGlyph")));
        this.fileOpenItem1.Name = "fileOpenItem1";
        // 
        // fileSaveItem1
        // 
        this.fileSaveItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("fileSaveItem1.Glyph")));
        this.fileSaveItem1.Id = 2;
        this.fileSaveItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("fileSaveItem1.LargeGlyph")));
        this.fileSaveItem1.Name = "fileSaveItem1";
        // 
        // fileSaveAsItem1
        // 
        this.fileSaveAsItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("fileSaveAsItem1.Glyph")));
        this.fileSaveAsItem1.Id = 3;
        this.fileSaveAsItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("fileSaveAsItem1.LargeGlyph")));
        this.fileSaveAsItem1.Name = "fileSaveAsItem1";
        // 
        // quickPrintItem1
        // 
        this.quickPrintItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("quickPrintItem1.Glyph")));
        this.quickPrintItem1.Id = 4;
        this.quickPrintItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("quickPrintItem1.LargeGlyph")));
        this.quickPrintItem1.Name = "quickPrintItem1";
        // 
        // printItem1
        // 
        this.printItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("printItem1.Glyph")));
        this.printItem1.Id = 5;
        this.printItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("printItem1.LargeGlyph")));
        this.printItem1.Name = "printItem1";
        // 
        // printPreviewItem1
        // 
        this.printPreviewItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("printPreviewItem1.Glyph")));
        this.printPreviewItem1.Id = 6;
        this.printPreviewItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("printPreviewItem1.LargeGlyph")));
        this.printPreviewItem1.Name = "printPreviewItem1";
        // 
        // cutItem1
        // 
        this.cutItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("cutItem1.Glyph")));
        this.cutItem1.Id = 9;
        this.cutItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("cutItem1.LargeGlyph")));
        this.cutItem1.Name = "cutItem1";
        // 
        // copyItem1
        // 
        this.copyItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("copyItem1.Glyph")));
        this.copyItem1.Id = 10;
        this.copyItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("copyItem1.LargeGlyph")));
        this.copyItem1.Name = "copyItem1";
        // 
        // pasteItem1
        // 
        this.pasteItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("pasteItem1.Glyph")));
        this.pasteItem1.Id = 11;
        this.pasteItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("pasteItem1.LargeGlyph")));
        this.pasteItem1.Name = "pasteItem1";
        // 
        // pasteSpecialItem1
        // 
        this.pasteSpecialItem1.Glyph = ((System.Drawing.Image)(resources.GetObject("pasteSpecialItem1.Glyph")));
        this.pasteSpecialItem1.Id = 12;
        this.pasteSpecialItem1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("pasteSpecialItem1.LargeGlyph")));
        this.pasteSpecialItem1.Name = "pasteSpecialItem1";
        // 
        // toggleFontDoubleUnderline
        // 
        this.toggleFontDoubleUnderline.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleFontDoubleUnderline.Glyph")));
        this.toggleFontDoubleUnderline.Id = 20;
        this.toggleFontDoubleUnderline.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleFontDoubleUnderline.LargeGlyph")));
        this.toggleFontDoubleUnderline.Name = "toggleFontDoubleUnderline";
        // 
        // toggleFontDoubleStrikeout
        // 
        this.toggleFontDoubleStrikeout.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleFontDoubleStrikeout.Glyph")));
        this.toggleFontDoubleStrikeout.Id = 22;
        this.toggleFontDoubleStrikeout.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleFontDoubleStrikeout.LargeGlyph")));
        this.toggleFontDoubleStrikeout.Name = "toggleFontDoubleStrikeout";
        // 
        // toggleFontSuperscript
        // 
        this.toggleFontSuperscript.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleFontSuperscript.Glyph")));
        this.toggleFontSuperscript.Id = 23;
        this.toggleFontSuperscript.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleFontSuperscript.LargeGlyph")));
        this.toggleFontSuperscript.Name = "toggleFontSuperscript";
        // 
        // toggleFontSubscript
        // 
        this.toggleFontSubscript.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleFontSubscript.Glyph")));
        this.toggleFontSubscript.Id = 24;
        this.toggleFontSubscript.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleFontSubscript.LargeGlyph")));
        this.toggleFontSubscript.Name = "toggleFontSubscript";
        // 
        // changeTextCase
        // 
        this.changeTextCase.Glyph = ((System.Drawing.Image)(resources.GetObject("changeTextCase.Glyph")));
        this.changeTextCase.Id = 25;
        this.changeTextCase.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("changeTextCase.LargeGlyph")));
        this.changeTextCase.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.makeTextUpperCase),
        new DevExpress.XtraBars.LinkPersistInfo(this.makeTextLowerCase),
        new DevExpress.XtraBars.LinkPersistInfo(this.toggleTextCase)});
        this.changeTextCase.Name = "changeTextCase";
        // 
        // makeTextUpperCase
        // 
        this.makeTextUpperCase.Id = 26;
        this.makeTextUpperCase.Name = "makeTextUpperCase";
        // 
        // makeTextLowerCase
        // 
        this.makeTextLowerCase.Id = 27;
        this.makeTextLowerCase.Name = "makeTextLowerCase";
        // 
        // toggleTextCase
        // 
        this.toggleTextCase.Id = 28;
        this.toggleTextCase.Name = "toggleTextCase";
        // 
        // fontSizeIncrease
        // 
        this.fontSizeIncrease.Glyph = ((System.Drawing.Image)(resources.GetObject("fontSizeIncrease.Glyph")));
        this.fontSizeIncrease.Id = 29;
        this.fontSizeIncrease.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("fontSizeIncrease.LargeGlyph")));
        this.fontSizeIncrease.Name = "fontSizeIncrease";
        // 
        // fontSizeDecrease
        // 
        this.fontSizeDecrease.Glyph = ((System.Drawing.Image)(resources.GetObject("fontSizeDecrease.Glyph")));
        this.fontSizeDecrease.Id = 30;
        this.fontSizeDecrease.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("fontSizeDecrease.LargeGlyph")));
        this.fontSizeDecrease.Name = "fontSizeDecrease";
        // 
        // showFontForm
        // 
        this.showFontForm.Glyph = ((System.Drawing.Image)(resources.GetObject("showFontForm.Glyph")));
        this.showFontForm.Id = 32;
        this.showFontForm.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("showFontForm.LargeGlyph")));
        this.showFontForm.Name = "showFontForm";
        // 
        // changeParagraphLineSpacing
        // 
        this.changeParagraphLineSpacing.Glyph = ((System.Drawing.Image)(resources.GetObject("changeParagraphLineSpacing.Glyph")));
        this.changeParagraphLineSpacing.Id = 37;
        this.changeParagraphLineSpacing.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("changeParagraphLineSpacing.LargeGlyph")));
        this.changeParagraphLineSpacing.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.setSingleParagraphSpacing),
        new DevExpress.XtraBars.LinkPersistInfo(this.setSesquialteralParagraphSpacing),
        new DevExpress.XtraBars.LinkPersistInfo(this.setDoubleParagraphSpacing),
        new DevExpress.XtraBars.LinkPersistInfo(this.showLineSpacingForm),
        new DevExpress.XtraBars.LinkPersistInfo(this.addSpacingBeforeParagraph),
        new DevExpress.XtraBars.LinkPersistInfo(this.removeSpacingBeforeParagraph),
        new DevExpress.XtraBars.LinkPersistInfo(this.addSpacingAfterParagraph),
        new DevExpress.XtraBars.LinkPersistInfo(this.removeSpacingAfterParagraph)});
        this.changeParagraphLineSpacing.Name = "changeParagraphLineSpacing";
        // 
        // setSingleParagraphSpacing
        // 
        this.setSingleParagraphSpacing.Id = 38;
        this.setSingleParagraphSpacing.Name = "setSingleParagraphSpacing";
        // 
        // setSesquialteralParagraphSpacing
        // 
        this.setSesquialteralParagraphSpacing.Id = 39;
        this.setSesquialteralParagraphSpacing.Name = "setSesquialteralParagraphSpacing";
        // 
        // setDoubleParagraphSpacing
        // 
        this.setDoubleParagraphSpacing.Id = 40;
        this.setDoubleParagraphSpacing.Name = "setDoubleParagraphSpacing";
        // 
        // showLineSpacingForm
        // 
        this.showLineSpacingForm.Id = 41;
        this.showLineSpacingForm.Name = "showLineSpacingForm";
        // 
        // addSpacingBeforeParagraph
        // 
        this.addSpacingBeforeParagraph.Id = 42;
        this.addSpacingBeforeParagraph.Name = "addSpacingBeforeParagraph";
        // 
        // removeSpacingBeforeParagraph
        // 
        this.removeSpacingBeforeParagraph.Id = 43;
        this.removeSpacingBeforeParagraph.Name = "removeSpacingBeforeParagraph";
        // 
        // addSpacingAfterParagraph
        // 
        this.addSpacingAfterParagraph.Id = 44;
        this.addSpacingAfterParagraph.Name = "addSpacingAfterParagraph";
        // 
        // removeSpacingAfterParagraph
        // 
        this.removeSpacingAfterParagraph.Id = 45;
        this.removeSpacingAfterParagraph.Name = "removeSpacingAfterParagraph";
        // 
        // toggleMultiLevelList
        // 
        this.toggleMultiLevelList.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleMultiLevelList.Glyph")));
        this.toggleMultiLevelList.Id = 48;
        this.toggleMultiLevelList.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleMultiLevelList.LargeGlyph")));
        this.toggleMultiLevelList.Name = "toggleMultiLevelList";
        toolTipTitleItem20.Text = "Outline List";
        superToolTip20.Items.Add(toolTipTitleItem20);
        this.toggleMultiLevelList.SuperTip =  superToolTip20;
        // 
        // decreaseIndent
        // 
        this.decreaseIndent.Glyph = ((System.Drawing.Image)(resources.GetObject("decreaseIndent.Glyph")));
        this.decreaseIndent.Id = 49;
        this.decreaseIndent.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("decreaseIndent.LargeGlyph")));
        this.decreaseIndent.Name = "decreaseIndent";
        toolTipTitleItem21.Text = "Decrease Indent";
        superToolTip21.Items.Add(toolTipTitleItem21);
        this.decreaseIndent.SuperTip =    superToolTip21;
        // 
        // increaseIndent
        // 
        this.increaseIndent.Glyph = ((System.Drawing.Image)(resources.GetObject("increaseIndent.Glyph")));
        this.increaseIndent.Id = 50;
        this.increaseIndent.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("increaseIndent.LargeGlyph")));
        this.increaseIndent.Name = "increaseIndent";
        toolTipTitleItem22.Text = "Increase Indent";
        superToolTip22.Items.Add(toolTipTitleItem22);
        this.increaseIndent.SuperTip =    superToolTip22;
        // 
        // toggleShowWhitespace
        // 
        this.toggleShowWhitespace.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleShowWhitespace.Glyph")));
        this.toggleShowWhitespace.Id = 51;
        this.toggleShowWhitespace.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleShowWhitespace.LargeGlyph")));
        this.toggleShowWhitespace.Name = "toggleShowWhitespace";
        // 
        // showParagraphForm
        // 
        this.showParagraphForm.Glyph = ((System.Drawing.Image)(resources.GetObject("showParagraphForm.Glyph")));
        this.showParagraphForm.Id = 52;
        this.showParagraphForm.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("showParagraphForm.LargeGlyph")));
        this.showParagraphForm.Name = "showParagraphForm";
        // 
        // changeStyle
        // 
        this.changeStyle.Edit = this.repositoryItemRichEditStyleEdit1;
        this.changeStyle.Id = 53;
        this.changeStyle.Name = "changeStyle";
        // 
        // repositoryItemRichEditStyleEdit1
        // 
        this.repositoryItemRichEditStyleEdit1.AutoHeight = false;
        this.repositoryItemRichEditStyleEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
        this.repositoryItemRichEditStyleEdit1.Control =  Editor;
        this.repositoryItemRichEditStyleEdit1.Name = "repositoryItemRichEditStyleEdit1";
        // 
        // find
        // 
        this.find.Glyph = ((System.Drawing.Image)(resources.GetObject("find.Glyph")));
        this.find.Id = 54;
        this.find.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("find.LargeGlyph")));
        this.find.Name = "find";
        // 
        // replace
        // 
        this.replace.Glyph = ((System.Drawing.Image)(resources.GetObject("replace.Glyph")));
        this.replace.Id = 55;
        this.replace.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("replace.LargeGlyph")));
        this.replace.Name = "replace";
        // 
        // insertPageBreak
        // 
        this.insertPageBreak.Glyph = ((System.Drawing.Image)(resources.GetObject("insertPageBreak.Glyph")));
        this.insertPageBreak.Id = 58;
        this.insertPageBreak.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertPageBreak.LargeGlyph")));
        this.insertPageBreak.Name = "insertPageBreak";
        // 
        // insertTable
        // 
        this.insertTable.Glyph = ((System.Drawing.Image)(resources.GetObject("insertTable.Glyph")));
        this.insertTable.Id = 59;
        this.insertTable.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertTable.LargeGlyph")));
        this.insertTable.Name = "insertTable";
        // 
        // insertBookmark
        // 
        this.insertBookmark.Glyph = ((System.Drawing.Image)(resources.GetObject("insertBookmark.Glyph")));
        this.insertBookmark.Id = 60;
        this.insertBookmark.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertBookmark.LargeGlyph")));
        this.insertBookmark.Name = "insertBookmark";
        // 
        // editPageHeader
        // 
        this.editPageHeader.Glyph = ((System.Drawing.Image)(resources.GetObject("editPageHeader.Glyph")));
        this.editPageHeader.Id = 61;
        this.editPageHeader.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("editPageHeader.LargeGlyph")));
        this.editPageHeader.Name = "editPageHeader";
        // 
        // editPageFooter
        // 
        this.editPageFooter.Glyph = ((System.Drawing.Image)(resources.GetObject("editPageFooter.Glyph")));
        this.editPageFooter.Id = 62;
        this.editPageFooter.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("editPageFooter.LargeGlyph")));
        this.editPageFooter.Name = "editPageFooter";
        // 
        // insertPageNumber
        // 
        this.insertPageNumber.Glyph = ((System.Drawing.Image)(resources.GetObject("insertPageNumber.Glyph")));
        this.insertPageNumber.Id = 63;
        this.insertPageNumber.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertPageNumber.LargeGlyph")));
        this.insertPageNumber.Name = "insertPageNumber";
        // 
        // insertPageCount
        // 
        this.insertPageCount.Glyph = ((System.Drawing.Image)(resources.GetObject("insertPageCount.Glyph")));
        this.insertPageCount.Id = 64;
        this.insertPageCount.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertPageCount.LargeGlyph")));
        this.insertPageCount.Name = "insertPageCount";
        // 
        // insertSymbol
        // 
        this.insertSymbol.Glyph = ((System.Drawing.Image)(resources.GetObject("insertSymbol.Glyph")));
        this.insertSymbol.Id = 65;
        this.insertSymbol.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertSymbol.LargeGlyph")));
        this.insertSymbol.Name = "insertSymbol";
        // 
        // ExportPdfButton
        // 
        this.ExportPdfButton.Caption = "Save as PDF";
        this.ExportPdfButton.Id = 66;
        this.ExportPdfButton.Name = "barButtonItem1";
        this.ExportPdfButton.ItemClick +=  new ItemClickEventHandler(ExportPdfButton_ItemClick);
        // 
        // changeSectionPageMargins
        // 
        this.changeSectionPageMargins.Glyph = ((System.Drawing.Image)(resources.GetObject("changeSectionPageMargins.Glyph")));
        this.changeSectionPageMargins.Id = 67;
        this.changeSectionPageMargins.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("changeSectionPageMargins.LargeGlyph")));
        this.changeSectionPageMargins.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.setNormalSectionPageMargins),
        new DevExpress.XtraBars.LinkPersistInfo(this.setNarrowSectionPageMargins),
        new DevExpress.XtraBars.LinkPersistInfo(this.setModerateSectionPageMargins),
        new DevExpress.XtraBars.LinkPersistInfo(this.setWideSectionPageMargins)});
        this.changeSectionPageMargins.Name = "changeSectionPageMargins";
        // 
        // setNormalSectionPageMargins
        // 
        this.setNormalSectionPageMargins.Glyph = ((System.Drawing.Image)(resources.GetObject("setNormalSectionPageMargins.Glyph")));
        this.setNormalSectionPageMargins.Id = 68;
        this.setNormalSectionPageMargins.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("setNormalSectionPageMargins.LargeGlyph")));
        this.setNormalSectionPageMargins.Name = "setNormalSectionPageMargins";
        // 
        // setNarrowSectionPageMargins
        // 
        this.setNarrowSectionPageMargins.Glyph = ((System.Drawing.Image)(resources.GetObject("setNarrowSectionPageMargins.Glyph")));
        this.setNarrowSectionPageMargins.Id = 69;
        this.setNarrowSectionPageMargins.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("setNarrowSectionPageMargins.LargeGlyph")));
        this.setNarrowSectionPageMargins.Name = "setNarrowSectionPageMargins";
        // 
        // setModerateSectionPageMargins
        // 
        this.setModerateSectionPageMargins.Glyph = ((System.Drawing.Image)(resources.GetObject("setModerateSectionPageMargins.Glyph")));
        this.setModerateSectionPageMargins.Id = 70;
        this.setModerateSectionPageMargins.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("setModerateSectionPageMargins.LargeGlyph")));
        this.setModerateSectionPageMargins.Name = "setModerateSectionPageMargins";
        // 
        // setWideSectionPageMargins
        // 
        this.setWideSectionPageMargins.Glyph = ((System.Drawing.Image)(resources.GetObject("setWideSectionPageMargins.Glyph")));
        this.setWideSectionPageMargins.Id = 71;
        this.setWideSectionPageMargins.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("setWideSectionPageMargins.LargeGlyph")));
        this.setWideSectionPageMargins.Name = "setWideSectionPageMargins";
        // 
        // changeSectionPageOrientation
        // 
        this.changeSectionPageOrientation.Glyph = ((System.Drawing.Image)(resources.GetObject("changeSectionPageOrientation.Glyph")));
        this.changeSectionPageOrientation.Id = 72;
        this.changeSectionPageOrientation.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("changeSectionPageOrientation.LargeGlyph")));
        this.changeSectionPageOrientation.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.setPortraitPageOrientation),
        new DevExpress.XtraBars.LinkPersistInfo(this.setLandscapePageOrientation)});
        this.changeSectionPageOrientation.Name = "changeSectionPageOrientation";
        // 
        // setPortraitPageOrientation
        // 
        this.setPortraitPageOrientation.Id = 73;
        this.setPortraitPageOrientation.Name = "setPortraitPageOrientation";
        // 
        // setLandscapePageOrientation
        // 
        this.setLandscapePageOrientation.Id = 74;
        this.setLandscapePageOrientation.Name = "setLandscapePageOrientation";
        // 
        // changeSectionPaperKind
        // 
        this.changeSectionPaperKind.Glyph = ((System.Drawing.Image)(resources.GetObject("changeSectionPaperKind.Glyph")));
        this.changeSectionPaperKind.Id = 75;
        this.changeSectionPaperKind.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("changeSectionPaperKind.LargeGlyph")));
        this.changeSectionPaperKind.Name = "changeSectionPaperKind";
        // 
        // changeSectionColumns
        // 
        this.changeSectionColumns.Glyph = ((System.Drawing.Image)(resources.GetObject("changeSectionColumns.Glyph")));
        this.changeSectionColumns.Id = 76;
        this.changeSectionColumns.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("changeSectionColumns.LargeGlyph")));
        this.changeSectionColumns.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.setSectionOneColumn),
        new DevExpress.XtraBars.LinkPersistInfo(this.setSectionTwoColumns),
        new DevExpress.XtraBars.LinkPersistInfo(this.setSectionThreeColumns),
        new DevExpress.XtraBars.LinkPersistInfo(this.showColumnsSetupForm)});
        this.changeSectionColumns.Name = "changeSectionColumns";
        // 
        // setSectionOneColumn
        // 
        this.setSectionOneColumn.Glyph = ((System.Drawing.Image)(resources.GetObject("setSectionOneColumn.Glyph")));
        this.setSectionOneColumn.Id = 77;
        this.setSectionOneColumn.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("setSectionOneColumn.LargeGlyph")));
        this.setSectionOneColumn.Name = "setSectionOneColumn";
        // 
        // setSectionTwoColumns
        // 
        this.setSectionTwoColumns.Glyph = ((System.Drawing.Image)(resources.GetObject("setSectionTwoColumns.Glyph")));
        this.setSectionTwoColumns.Id = 78;
        this.setSectionTwoColumns.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("setSectionTwoColumns.LargeGlyph")));
        this.setSectionTwoColumns.Name = "setSectionTwoColumns";
        // 
        // setSectionThreeColumns
        // 
        this.setSectionThreeColumns.Glyph = ((System.Drawing.Image)(resources.GetObject("setSectionThreeColumns.Glyph")));
        this.setSectionThreeColumns.Id = 79;
        this.setSectionThreeColumns.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("setSectionThreeColumns.LargeGlyph")));
        this.setSectionThreeColumns.Name = "setSectionThreeColumns";
        // 
        // showColumnsSetupForm
        // 
        this.showColumnsSetupForm.Glyph = ((System.Drawing.Image)(resources.GetObject("showColumnsSetupForm.Glyph")));
        this.showColumnsSetupForm.Id = 80;
        this.showColumnsSetupForm.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("showColumnsSetupForm.LargeGlyph")));
        this.showColumnsSetupForm.Name = "showColumnsSetupForm";
        // 
        // insertBreak
        // 
        this.insertBreak.Glyph = ((System.Drawing.Image)(resources.GetObject("insertBreak.Glyph")));
        this.insertBreak.Id = 81;
        this.insertBreak.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertBreak.LargeGlyph")));
        this.insertBreak.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.insertPageBreak1),
        new DevExpress.XtraBars.LinkPersistInfo(this.insertColumnBreak),
        new DevExpress.XtraBars.LinkPersistInfo(this.insertSectionBreakNextPage),
        new DevExpress.XtraBars.LinkPersistInfo(this.insertSectionBreakEvenPage),
        new DevExpress.XtraBars.LinkPersistInfo(this.insertSectionBreakOddPage)});
        this.insertBreak.Name = "insertBreak";
        // 
        // insertPageBreak1
        // 
        this.insertPageBreak1.Glyph = ((System.Drawing.Image)(resources.GetObject("insertPageBreak1.Glyph")));
        this.insertPageBreak1.Id = 82;
        this.insertPageBreak1.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertPageBreak1.LargeGlyph")));
        this.insertPageBreak1.Name = "insertPageBreak1";
        // 
        // insertColumnBreak
        // 
        this.insertColumnBreak.Glyph = ((System.Drawing.Image)(resources.GetObject("insertColumnBreak.Glyph")));
        this.insertColumnBreak.Id = 83;
        this.insertColumnBreak.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertColumnBreak.LargeGlyph")));
        this.insertColumnBreak.Name = "insertColumnBreak";
        // 
        // insertSectionBreakNextPage
        // 
        this.insertSectionBreakNextPage.Glyph = ((System.Drawing.Image)(resources.GetObject("insertSectionBreakNextPage.Glyph")));
        this.insertSectionBreakNextPage.Id = 84;
        this.insertSectionBreakNextPage.LargeGlyph =  ((System.Drawing.Image)(resources.GetObject("insertSectionBreakNextPage.LargeGlyph")));
        this.insertSectionBreakNextPage.Name = "insertSectionBreakNextPage";
        // 
        // insertSectionBreakEvenPage
        // 
        this.insertSectionBreakEvenPage.Glyph = ((System.Drawing.Image)(resources.GetObject("insertSectionBreakEvenPage.Glyph")));
        this.insertSectionBreakEvenPage.Id = 85;
        this.insertSectionBreakEvenPage.LargeGlyph =  ((System.Drawing.Image)(resources.GetObject("insertSectionBreakEvenPage.LargeGlyph")));
        this.insertSectionBreakEvenPage.Name = "insertSectionBreakEvenPage";
        // 
        // insertSectionBreakOddPage
        // 
        this.insertSectionBreakOddPage.Glyph = ((System.Drawing.Image)(resources.GetObject("insertSectionBreakOddPage.Glyph")));
        this.insertSectionBreakOddPage.Id = 86;
        this.insertSectionBreakOddPage.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("insertSectionBreakOddPage.LargeGlyph")));
        this.insertSectionBreakOddPage.Name = "insertSectionBreakOddPage";
        // 
        // changeSectionLineNumbering
        // 
        this.changeSectionLineNumbering.Glyph = ((System.Drawing.Image)(resources.GetObject("changeSectionLineNumbering.Glyph")));
        this.changeSectionLineNumbering.Id = 87;
        this.changeSectionLineNumbering.LargeGlyph =  ((System.Drawing.Image)(resources.GetObject("changeSectionLineNumbering.LargeGlyph")));
        this.changeSectionLineNumbering.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
        new DevExpress.XtraBars.LinkPersistInfo(this.setSectionLineNumberingNone),
        new DevExpress.XtraBars.LinkPersistInfo(this.setSectionLineNumberingContinuous),
        new DevExpress.XtraBars.LinkPersistInfo(this.setSectionLineNumberingRestartNewPage),
        new DevExpress.XtraBars.LinkPersistInfo(this.setSectionLineNumberingRestartNewSection),
        new DevExpress.XtraBars.LinkPersistInfo(this.toggleParagraphSuppressLineNumbers),
        new DevExpress.XtraBars.LinkPersistInfo(this.showLineNumberingForm)});
        this.changeSectionLineNumbering.Name = "changeSectionLineNumbering";
        // 
        // setSectionLineNumberingNone
        // 
        this.setSectionLineNumberingNone.Id = 88;
        this.setSectionLineNumberingNone.Name = "setSectionLineNumberingNone";
        // 
        // setSectionLineNumberingContinuous
        // 
        this.setSectionLineNumberingContinuous.Id = 89;
        this.setSectionLineNumberingContinuous.Name = "setSectionLineNumberingContinuous";
        // 
        // setSectionLineNumberingRestartNewPage
        // 
        this.setSectionLineNumberingRestartNewPage.Id = 90;
        this.setSectionLineNumberingRestartNewPage.Name = "setSectionLineNumberingRestartNewPage";
        // 
        // setSectionLineNumberingRestartNewSection
        // 
        this.setSectionLineNumberingRestartNewSection.Id = 91;
        this.setSectionLineNumberingRestartNewSection.Name = "setSectionLineNumberingRestartNewSection";
        // 
        // toggleParagraphSuppressLineNumbers
        // 
        this.toggleParagraphSuppressLineNumbers.Id = 92;
        this.toggleParagraphSuppressLineNumbers.Name = "toggleParagraphSuppressLineNumbers";
        // 
        // showLineNumberingForm
        // 
        this.showLineNumberingForm.Id = 93;
        this.showLineNumberingForm.Name = "showLineNumberingForm";
        // 
        // switchToSimpleView
        // 
        this.switchToSimpleView.Glyph = ((System.Drawing.Image)(resources.GetObject("switchToSimpleView.Glyph")));
        this.switchToSimpleView.Id = 94;
        this.switchToSimpleView.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("switchToSimpleView.LargeGlyph")));
        this.switchToSimpleView.Name = "switchToSimpleView";
        // 
        // switchToDraftView
        // 
        this.switchToDraftView.Glyph = ((System.Drawing.Image)(resources.GetObject("switchToDraftView.Glyph")));
        this.switchToDraftView.Id = 95;
        this.switchToDraftView.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("switchToDraftView.LargeGlyph")));
        this.switchToDraftView.Name = "switchToDraftView";
        // 
        // switchToPrintLayoutView
        // 
        this.switchToPrintLayoutView.Glyph = ((System.Drawing.Image)(resources.GetObject("switchToPrintLayoutView.Glyph")));
        this.switchToPrintLayoutView.Id = 96;
        this.switchToPrintLayoutView.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("switchToPrintLayoutView.LargeGlyph")));
        this.switchToPrintLayoutView.Name = "switchToPrintLayoutView";
        // 
        // toggleShowHorizontalRuler
        // 
        this.toggleShowHorizontalRuler.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleShowHorizontalRuler.Glyph")));
        this.toggleShowHorizontalRuler.Id = 97;
        this.toggleShowHorizontalRuler.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleShowHorizontalRuler.LargeGlyph")));
        this.toggleShowHorizontalRuler.Name = "toggleShowHorizontalRuler";
        // 
        // toggleShowVerticalRuler
        // 
        this.toggleShowVerticalRuler.Glyph = ((System.Drawing.Image)(resources.GetObject("toggleShowVerticalRuler.Glyph")));
        this.toggleShowVerticalRuler.Id = 98;
        this.toggleShowVerticalRuler.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("toggleShowVerticalRuler.LargeGlyph")));
        this.toggleShowVerticalRuler.Name = "toggleShowVerticalRuler";
        // 
        // zoomOut
        // 
        this.zoomOut.Glyph = ((System.Drawing.Image)(resources.GetObject("zoomOut.Glyph")));
        this.zoomOut.Id = 99;
        this.zoomOut.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("zoomOut.LargeGlyph")));
        this.zoomOut.Name = "zoomOut";
        // 
        // zoomIn
        // 
        this.zoomIn.Glyph = ((System.Drawing.Image)(resources.GetObject("zoomIn.Glyph")));
        this.zoomIn.Id = 100;
        this.zoomIn.LargeGlyph = ((System.Drawing.Image)(resources.GetObject("zoomIn.LargeGlyph")));
        this.zoomIn.Name = "zoomIn";
        // 
        // BarController
        // 
        this.BarController.BarItems.Add(this.fileNewItem1);
        this.BarController.BarItems.Add(this.fileOpenItem1);
        this.BarController.BarItems.Add(this.fileSaveItem1);
        this.BarController.BarItems.Add(this.fileSaveAsItem1);
        this.BarController.BarItems.Add(this.quickPrintItem1);
        this.BarController.BarItems.Add(this.printItem1);
        this.BarController.BarItems.Add(this.printPreviewItem1);
        this.BarController.BarItems.Add(this.undoItem1);
        this.BarController.BarItems.Add(this.redoItem1);
        this.BarController.BarItems.Add(this.cutItem1);
        this.BarController.BarItems.Add(this.copyItem1);
        this.BarController.BarItems.Add(this.pasteItem1);
        this.BarController.BarItems.Add(this.pasteSpecialItem1);
        this.BarController.BarItems.Add(this.fontName);
        this.BarController.BarItems.Add(this.fontSize);
        this.BarController.BarItems.Add(this.fontColor);
        this.BarController.BarItems.Add(this.fontBackColor);
        this.BarController.BarItems.Add(this.makeTextBold);
        this.BarController.BarItems.Add(this.makeTextItalic);
        this.BarController.BarItems.Add(this.makeTextUnderline);
        this.BarController.BarItems.Add(this.toggleFontDoubleUnderline);
        this.BarController.BarItems.Add(this.toggleFontStrikeout);
        this.BarController.BarItems.Add(this.toggleFontDoubleStrikeout);
        this.BarController.BarItems.Add(this.toggleFontSuperscript);
        this.BarController.BarItems.Add(this.toggleFontSubscript);
        this.BarController.BarItems.Add(this.changeTextCase);
        this.BarController.BarItems.Add(this.makeTextUpperCase);
        this.BarController.BarItems.Add(this.makeTextLowerCase);
        this.BarController.BarItems.Add(this.toggleTextCase);
        this.BarController.BarItems.Add(this.fontSizeIncrease);
        this.BarController.BarItems.Add(this.fontSizeDecrease);
        this.BarController.BarItems.Add(this.clearFormatting);
        this.BarController.BarItems.Add(this.showFontForm);
        this.BarController.BarItems.Add(this.toggleParagraphAlignmentLeft);
        this.BarController.BarItems.Add(this.toggleParagraphAlignmentCenter);
        this.BarController.BarItems.Add(this.toggleParagraphAlignmentRight);
        this.BarController.BarItems.Add(this.toggleParagraphAlignmentJustify);
        this.BarController.BarItems.Add(this.changeParagraphLineSpacing);
        this.BarController.BarItems.Add(this.setSingleParagraphSpacing);
        this.BarController.BarItems.Add(this.setSesquialteralParagraphSpacing);
        this.BarController.BarItems.Add(this.setDoubleParagraphSpacing);
        this.BarController.BarItems.Add(this.showLineSpacingForm);
        this.BarController.BarItems.Add(this.addSpacingBeforeParagraph);
        this.BarController.BarItems.Add(this.removeSpacingBeforeParagraph);
        this.BarController.BarItems.Add(this.addSpacingAfterParagraph);
        this.BarController.BarItems.Add(this.removeSpacingAfterParagraph);
        this.BarController.BarItems.Add(this.toggleBulletedList);
        this.BarController.BarItems.Add(this.toggleNumberingList);
        this.BarController.BarItems.Add(this.toggleMultiLevelList);
        this.BarController.BarItems.Add(this.decreaseIndent);
        this.BarController.BarItems.Add(this.increaseIndent);
        this.BarController.BarItems.Add(this.toggleShowWhitespace);
        this.BarController.BarItems.Add(this.showParagraphForm);
        this.BarController.BarItems.Add(this.changeStyle);
        this.BarController.BarItems.Add(this.find);
        this.BarController.BarItems.Add(this.replace);
        this.BarController.BarItems.Add(this.insertPageBreak);
        this.BarController.BarItems.Add(this.insertTable);
        this.BarController.BarItems.Add(this.insertPicture);
        this.BarController.BarItems.Add(this.insertBookmark);
        this.BarController.BarItems.Add(this.insertHyperlink);
        this.BarController.BarItems.Add(this.editPageHeader);
        this.BarController.BarItems.Add(this.editPageFooter);
        this.BarController.BarItems.Add(this.insertPageNumber);
        this.BarController.BarItems.Add(this.insertPageCount);
        this.BarController.BarItems.Add(this.insertSymbol);
        this.BarController.BarItems.Add(this.changeSectionPageMargins);
        this.BarController.BarItems.Add(this.setNormalSectionPageMargins);
        this.BarController.BarItems.Add(this.setNarrowSectionPageMargins);
        this.BarController.BarItems.Add(this.setModerateSectionPageMargins);
        this.BarController.BarItems.Add(this.setWideSectionPageMargins);
        this.BarController.BarItems.Add(this.changeSectionPageOrientation);
        this.BarController.BarItems.Add(this.setPortraitPageOrientation);
        this.BarController.BarItems.Add(this.setLandscapePageOrientation);
        this.BarController.BarItems.Add(this.changeSectionPaperKind);
        this.BarController.BarItems.Add(this.changeSectionColumns);
        this.BarController.BarItems.Add(this.setSectionOneColumn);
        this.BarController.BarItems.Add(this.setSectionTwoColumns);
        this.BarController.BarItems.Add(this.setSectionThreeColumns);
        this.BarController.BarItems.Add(this.showColumnsSetupForm);
        this.BarController.BarItems.Add(this.insertBreak);
        this.BarController.BarItems.Add(this.insertPageBreak1);
        this.BarController.BarItems.Add(this.insertColumnBreak);
        this.BarController.BarItems.Add(this.insertSectionBreakNextPage);
        this.BarController.BarItems.Add(this.insertSectionBreakEvenPage);
        this.BarController.BarItems.Add(this.insertSectionBreakOddPage);
        this.BarController.BarItems.Add(this.changeSectionLineNumbering);
        this.BarController.BarItems.Add(this.setSectionLineNumberingNone);
        this.BarController.BarItems.Add(this.setSectionLineNumberingContinuous);
        this.BarController.BarItems.Add(this.setSectionLineNumberingRestartNewPage);
        this.BarController.BarItems.Add(this.setSectionLineNumberingRestartNewSection);
        this.BarController.BarItems.Add(this.toggleParagraphSuppressLineNumbers);
        this.BarController.BarItems.Add(this.showLineNumberingForm);
        this.BarController.BarItems.Add(this.switchToSimpleView);
        this.BarController.BarItems.Add(this.switchToDraftView);
        this.BarController.BarItems.Add(this.switchToPrintLayoutView);
        this.BarController.BarItems.Add(this.toggleShowHorizontalRuler);
        this.BarController.BarItems.Add(this.toggleShowVerticalRuler);
        this.BarController.BarItems.Add(this.zoomOut);
        this.BarController.BarItems.Add(this.zoomIn);
        this.BarController.RichEditControl =                     this.Editor;
        // 
        // saveFileDialog1
        // 
        this.saveFileDialog1.FileName =  "PDF Sample";
        this.saveFileDialog1.Filter = "PDF Documents (*.pdf)|*.pdf|All files (*.*)|*.*";
        // 
        // RichEditForm
        // 
        this.AutoScaleDimensions =  new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode =  System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add( this.Editor);
        this.Controls.Add( this.barDockControlLeft);
        this.Controls.Add( this.barDockControlRight);
        this.Controls.Add( this.barDockControlBottom);
        this.Controls.Add( this.barDockControlTop);
        this.Name = "Document Engine";
        this.Size =  new System.Drawing.Size(1073, 435);

        this.Load +=  new System.EventHandler(RichEditForm_Load);
        ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemFontEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditFontSizeEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.repositoryItemRichEditStyleEdit1)).EndInit();
        ((System.ComponentModel.ISupportInitialize)(this.BarController)).EndInit();
        this.ResumeLayout(false);
    }
}
