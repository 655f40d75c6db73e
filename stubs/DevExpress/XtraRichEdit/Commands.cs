// Stands for DevExpress XtraRichEdit's commands (DevExpress.XtraRichEdit.Commands: RichEditCommandId,
// RichEditCommand and the named commands the viewers run). Each command works on the stand-in
// RichEditControl's RichTextBox: character formatting through SelectionFont, SelectionColor,
// SelectionBackColor and SelectionCharOffset (run by run where the selection mixes fonts), paragraph
// alignment, bullets and indents, change case, undo and redo, the clipboard, zoom, find, files,
// printing and the page settings. What a RichTextBox cannot hold (double lines, justified
// paragraphs, numbered lists, line spacing, tables, fields, sections, headers, rulers) reports
// CanExecute false, so its bar item shows disabled.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils.Commands;

namespace DevExpress.XtraRichEdit.Commands
{
    public enum RichEditCommandId
    {
        None,
        FileNew, FileOpen, FileSave, FileSaveAs, QuickPrint, Print, PrintPreview,
        Undo, Redo, CutSelection, CopySelection, PasteSelection, ShowPasteSpecialForm,
        ChangeFontName, ChangeFontSize, ChangeFontForeColor, ChangeFontBackColor,
        ToggleFontBold, ToggleFontItalic, ToggleFontUnderline, ToggleFontDoubleUnderline,
        ToggleFontStrikeout, ToggleFontDoubleStrikeout, ToggleFontSuperscript, ToggleFontSubscript,
        ChangeTextCasePlaceholder, MakeTextUpperCase, MakeTextLowerCase, ToggleTextCase,
        IncreaseFontSize, DecreaseFontSize, ClearFormatting, ShowFontForm,
        ToggleParagraphAlignmentLeft, ToggleParagraphAlignmentCenter, ToggleParagraphAlignmentRight, ToggleParagraphAlignmentJustify,
        ChangeParagraphLineSpacingPlaceholder, SetSingleParagraphSpacing, SetSesquialteralParagraphSpacing, SetDoubleParagraphSpacing,
        ShowLineSpacingForm, AddSpacingBeforeParagraph, RemoveSpacingBeforeParagraph, AddSpacingAfterParagraph, RemoveSpacingAfterParagraph,
        ToggleBulletedListItem, ToggleNumberingListItem, ToggleMultiLevelListItem, DecrementIndent, IncrementIndent,
        ToggleShowWhitespace, ShowParagraphForm, ChangeStyle, Find, Replace,
        InsertPageBreak, InsertTable, InsertPicture, ShowBookmarkForm, ShowHyperlinkForm,
        EditPageHeader, EditPageFooter, InsertPageNumberField, InsertPageCountField, ShowSymbolForm,
        ChangeSectionPageMarginsPlaceholder, SetNormalSectionPageMargins, SetNarrowSectionPageMargins,
        SetModerateSectionPageMargins, SetWideSectionPageMargins,
        ChangeSectionPageOrientationPlaceholder, SetPortraitPageOrientation, SetLandscapePageOrientation,
        ChangeSectionPaperKindPlaceholder, ChangeSectionColumnsPlaceholder, SetSectionOneColumn, SetSectionTwoColumns,
        SetSectionThreeColumns, ShowColumnsSetupForm, InsertBreakPlaceholder, InsertColumnBreak,
        InsertSectionBreakNextPage, InsertSectionBreakEvenPage, InsertSectionBreakOddPage,
        ChangeSectionLineNumberingPlaceholder, SetSectionLineNumberingNone, SetSectionLineNumberingContinuous,
        SetSectionLineNumberingRestartNewPage, SetSectionLineNumberingRestartNewSection,
        ToggleParagraphSuppressLineNumbers, ShowLineNumberingForm,
        SwitchToSimpleView, SwitchToDraftView, SwitchToPrintLayoutView,
        ToggleShowHorizontalRuler, ToggleShowVerticalRuler, ZoomIn, ZoomOut,
        FindNext, NextPage, PreviousPage, GoToPage
    }

    public abstract class RichEditCommand : Command
    {
        private readonly RichEditControl control;

        protected RichEditCommand(RichEditControl control)
        {
            this.control = control;
        }

        public RichEditControl Control
        {
            get { return control; }
        }
    }

    /// <summary>The command of one RichEditCommandId, run on the control's RichTextBox.</summary>
    public class RichEditIdCommand : RichEditCommand
    {
        private static readonly float[] FontSizes = { 8, 9, 10, 11, 12, 14, 16, 18, 20, 22, 24, 26, 28, 36, 48, 72 };
        private readonly RichEditCommandId id;

        public RichEditIdCommand(RichEditControl control, RichEditCommandId id)
            : base(control)
        {
            this.id = id;
        }

        public RichEditCommandId Id
        {
            get { return id; }
        }

        public override bool CanExecute()
        {
            RichEditControl c = Control;
            switch (id)
            {
                case RichEditCommandId.Undo: return c.CanUndo;
                case RichEditCommandId.Redo: return c.CanRedo;
                case RichEditCommandId.CutSelection: return !c.ReadOnly && c.SelectionLength > 0;
                case RichEditCommandId.CopySelection: return c.SelectionLength > 0;
                case RichEditCommandId.PasteSelection: return !c.ReadOnly;
                case RichEditCommandId.FindNext: return !string.IsNullOrEmpty(c.SearchText);
                case RichEditCommandId.ChangeTextCasePlaceholder:
                case RichEditCommandId.ChangeSectionPageMarginsPlaceholder:
                case RichEditCommandId.ChangeSectionPageOrientationPlaceholder:
                    return true;
                default:
                    return IsSupported(id);
            }
        }

        private static bool IsSupported(RichEditCommandId id)
        {
            switch (id)
            {
                case RichEditCommandId.None:
                case RichEditCommandId.ToggleFontDoubleUnderline:
                case RichEditCommandId.ToggleFontDoubleStrikeout:
                case RichEditCommandId.ToggleParagraphAlignmentJustify:
                case RichEditCommandId.ShowPasteSpecialForm:
                case RichEditCommandId.ChangeParagraphLineSpacingPlaceholder:
                case RichEditCommandId.SetSingleParagraphSpacing:
                case RichEditCommandId.SetSesquialteralParagraphSpacing:
                case RichEditCommandId.SetDoubleParagraphSpacing:
                case RichEditCommandId.ShowLineSpacingForm:
                case RichEditCommandId.AddSpacingBeforeParagraph:
                case RichEditCommandId.RemoveSpacingBeforeParagraph:
                case RichEditCommandId.AddSpacingAfterParagraph:
                case RichEditCommandId.RemoveSpacingAfterParagraph:
                case RichEditCommandId.ToggleNumberingListItem:
                case RichEditCommandId.ToggleMultiLevelListItem:
                case RichEditCommandId.ToggleShowWhitespace:
                case RichEditCommandId.ShowParagraphForm:
                case RichEditCommandId.ChangeStyle:
                case RichEditCommandId.Replace:
                case RichEditCommandId.InsertPageBreak:
                case RichEditCommandId.InsertTable:
                case RichEditCommandId.InsertPicture:
                case RichEditCommandId.ShowBookmarkForm:
                case RichEditCommandId.ShowHyperlinkForm:
                case RichEditCommandId.EditPageHeader:
                case RichEditCommandId.EditPageFooter:
                case RichEditCommandId.InsertPageNumberField:
                case RichEditCommandId.InsertPageCountField:
                case RichEditCommandId.ShowSymbolForm:
                case RichEditCommandId.ChangeSectionPaperKindPlaceholder:
                case RichEditCommandId.ChangeSectionColumnsPlaceholder:
                case RichEditCommandId.SetSectionOneColumn:
                case RichEditCommandId.SetSectionTwoColumns:
                case RichEditCommandId.SetSectionThreeColumns:
                case RichEditCommandId.ShowColumnsSetupForm:
                case RichEditCommandId.InsertBreakPlaceholder:
                case RichEditCommandId.InsertColumnBreak:
                case RichEditCommandId.InsertSectionBreakNextPage:
                case RichEditCommandId.InsertSectionBreakEvenPage:
                case RichEditCommandId.InsertSectionBreakOddPage:
                case RichEditCommandId.ChangeSectionLineNumberingPlaceholder:
                case RichEditCommandId.SetSectionLineNumberingNone:
                case RichEditCommandId.SetSectionLineNumberingContinuous:
                case RichEditCommandId.SetSectionLineNumberingRestartNewPage:
                case RichEditCommandId.SetSectionLineNumberingRestartNewSection:
                case RichEditCommandId.ToggleParagraphSuppressLineNumbers:
                case RichEditCommandId.ShowLineNumberingForm:
                case RichEditCommandId.ToggleShowHorizontalRuler:
                case RichEditCommandId.ToggleShowVerticalRuler:
                    return false;
                default:
                    return true;
            }
        }

        public override void UpdateUIState(ICommandUIState state)
        {
            base.UpdateUIState(state);
            RichEditControl c = Control;
            Font font = c.SelectionFont;
            Margins m = c.PageMargins;
            switch (id)
            {
                case RichEditCommandId.ToggleFontBold: state.Checked = font != null && font.Bold; break;
                case RichEditCommandId.ToggleFontItalic: state.Checked = font != null && font.Italic; break;
                case RichEditCommandId.ToggleFontUnderline: state.Checked = font != null && font.Underline; break;
                case RichEditCommandId.ToggleFontStrikeout: state.Checked = font != null && font.Strikeout; break;
                case RichEditCommandId.ToggleFontSuperscript: state.Checked = c.SelectionCharOffset > 0; break;
                case RichEditCommandId.ToggleFontSubscript: state.Checked = c.SelectionCharOffset < 0; break;
                case RichEditCommandId.ChangeFontName: state.EditValue = font != null ? font.FontFamily.Name : null; break;
                case RichEditCommandId.ChangeFontSize: state.EditValue = font != null ? (object)font.SizeInPoints : null; break;
                case RichEditCommandId.ToggleParagraphAlignmentLeft: state.Checked = c.SelectionAlignment == HorizontalAlignment.Left; break;
                case RichEditCommandId.ToggleParagraphAlignmentCenter: state.Checked = c.SelectionAlignment == HorizontalAlignment.Center; break;
                case RichEditCommandId.ToggleParagraphAlignmentRight: state.Checked = c.SelectionAlignment == HorizontalAlignment.Right; break;
                case RichEditCommandId.ToggleBulletedListItem: state.Checked = c.SelectionBullet; break;
                case RichEditCommandId.SetNormalSectionPageMargins: state.Checked = HasMargins(m, 100, 100, 100, 100); break;
                case RichEditCommandId.SetNarrowSectionPageMargins: state.Checked = HasMargins(m, 50, 50, 50, 50); break;
                case RichEditCommandId.SetModerateSectionPageMargins: state.Checked = HasMargins(m, 75, 75, 100, 100); break;
                case RichEditCommandId.SetWideSectionPageMargins: state.Checked = HasMargins(m, 200, 200, 100, 100); break;
                case RichEditCommandId.SetPortraitPageOrientation: state.Checked = !c.Landscape; break;
                case RichEditCommandId.SetLandscapePageOrientation: state.Checked = c.Landscape; break;
                case RichEditCommandId.SwitchToSimpleView: state.Checked = c.ActiveViewType == RichEditViewType.Simple; break;
                case RichEditCommandId.SwitchToDraftView: state.Checked = c.ActiveViewType == RichEditViewType.Draft; break;
                case RichEditCommandId.SwitchToPrintLayoutView: state.Checked = c.ActiveViewType == RichEditViewType.PrintLayout; break;
            }
        }

        private static bool HasMargins(Margins m, int left, int right, int top, int bottom)
        {
            return m.Left == left && m.Right == right && m.Top == top && m.Bottom == bottom;
        }

        public override void ForceExecute(ICommandUIState state)
        {
            RichEditControl c = Control;
            Font font = c.SelectionFont;
            switch (id)
            {
                case RichEditCommandId.FileNew: c.Clear(); c.Options.DocumentSaveOptions.CurrentFileName = null; break;
                case RichEditCommandId.FileOpen: OpenFile(); break;
                case RichEditCommandId.FileSave: SaveFile(); break;
                case RichEditCommandId.FileSaveAs: SaveFileAs(); break;
                case RichEditCommandId.QuickPrint: c.Print(); break;
                case RichEditCommandId.Print: c.ShowPrintDialog(); break;
                case RichEditCommandId.PrintPreview: c.ShowPrintPreview(); break;
                case RichEditCommandId.Undo: c.Undo(); break;
                case RichEditCommandId.Redo: c.Redo(); break;
                case RichEditCommandId.CutSelection: c.Cut(); break;
                case RichEditCommandId.CopySelection: c.Copy(); break;
                case RichEditCommandId.PasteSelection: c.Paste(); break;
                case RichEditCommandId.ChangeFontName:
                    if (state.EditValue != null)
                        ChangeFonts(f => new Font((string)state.EditValue, f.Size, f.Style));
                    break;
                case RichEditCommandId.ChangeFontSize:
                    if (state.EditValue != null)
                        ChangeFonts(f => new Font(f.FontFamily, Convert.ToSingle(state.EditValue, CultureInfo.InvariantCulture), f.Style));
                    break;
                case RichEditCommandId.ChangeFontForeColor: c.SelectionColor = IsEmpty(state) ? c.ForeColor : (Color)state.EditValue; break;
                case RichEditCommandId.ChangeFontBackColor: c.SelectionBackColor = IsEmpty(state) ? c.BackColor : (Color)state.EditValue; break;
                case RichEditCommandId.ToggleFontBold: ToggleStyle(FontStyle.Bold, font); break;
                case RichEditCommandId.ToggleFontItalic: ToggleStyle(FontStyle.Italic, font); break;
                case RichEditCommandId.ToggleFontUnderline: ToggleStyle(FontStyle.Underline, font); break;
                case RichEditCommandId.ToggleFontStrikeout: ToggleStyle(FontStyle.Strikeout, font); break;
                case RichEditCommandId.ToggleFontSuperscript: c.SelectionCharOffset = c.SelectionCharOffset > 0 ? 0 : CharOffset(font); break;
                case RichEditCommandId.ToggleFontSubscript: c.SelectionCharOffset = c.SelectionCharOffset < 0 ? 0 : -CharOffset(font); break;
                case RichEditCommandId.MakeTextUpperCase: ChangeCase(s => s.ToUpper()); break;
                case RichEditCommandId.MakeTextLowerCase: ChangeCase(s => s.ToLower()); break;
                case RichEditCommandId.ToggleTextCase: ChangeCase(ToggleCase); break;
                case RichEditCommandId.IncreaseFontSize: ChangeFonts(f => new Font(f.FontFamily, NextSize(f.SizeInPoints, 1), f.Style)); break;
                case RichEditCommandId.DecreaseFontSize: ChangeFonts(f => new Font(f.FontFamily, NextSize(f.SizeInPoints, -1), f.Style)); break;
                case RichEditCommandId.ClearFormatting:
                    c.SelectionFont = c.Font;
                    c.SelectionColor = c.ForeColor;
                    c.SelectionBackColor = c.BackColor;
                    c.SelectionCharOffset = 0;
                    break;
                case RichEditCommandId.ShowFontForm: ShowFontForm(); break;
                case RichEditCommandId.ToggleParagraphAlignmentLeft: c.SelectionAlignment = HorizontalAlignment.Left; break;
                case RichEditCommandId.ToggleParagraphAlignmentCenter: c.SelectionAlignment = HorizontalAlignment.Center; break;
                case RichEditCommandId.ToggleParagraphAlignmentRight: c.SelectionAlignment = HorizontalAlignment.Right; break;
                case RichEditCommandId.ToggleBulletedListItem: c.SelectionBullet = !c.SelectionBullet; break;
                case RichEditCommandId.IncrementIndent: c.SelectionIndent += 30; break;
                case RichEditCommandId.DecrementIndent: c.SelectionIndent = Math.Max(0, c.SelectionIndent - 30); break;
                case RichEditCommandId.Find: c.ShowSearchForm(); break;
                case RichEditCommandId.FindNext: c.FindNextMatch(); break;
                case RichEditCommandId.SetNormalSectionPageMargins: c.PageMargins = new Margins(100, 100, 100, 100); break;
                case RichEditCommandId.SetNarrowSectionPageMargins: c.PageMargins = new Margins(50, 50, 50, 50); break;
                case RichEditCommandId.SetModerateSectionPageMargins: c.PageMargins = new Margins(75, 75, 100, 100); break;
                case RichEditCommandId.SetWideSectionPageMargins: c.PageMargins = new Margins(200, 200, 100, 100); break;
                case RichEditCommandId.SetPortraitPageOrientation: c.Landscape = false; break;
                case RichEditCommandId.SetLandscapePageOrientation: c.Landscape = true; break;
                case RichEditCommandId.SwitchToSimpleView: c.ActiveViewType = RichEditViewType.Simple; break;
                case RichEditCommandId.SwitchToDraftView: c.ActiveViewType = RichEditViewType.Draft; break;
                case RichEditCommandId.SwitchToPrintLayoutView: c.ActiveViewType = RichEditViewType.PrintLayout; break;
                case RichEditCommandId.ZoomIn: c.ActiveView.ZoomFactor = Math.Min(5f, c.ActiveView.ZoomFactor + 0.1f); break;
                case RichEditCommandId.ZoomOut: c.ActiveView.ZoomFactor = Math.Max(0.1f, c.ActiveView.ZoomFactor - 0.1f); break;
                case RichEditCommandId.NextPage: GoToPage(CurrentPage() + 1); break;
                case RichEditCommandId.PreviousPage: GoToPage(CurrentPage() - 1); break;
                case RichEditCommandId.GoToPage: GoToPage(Convert.ToInt32(state.EditValue)); break;
            }
            c.RaiseUpdateUI();
        }

        private static bool IsEmpty(ICommandUIState state)
        {
            return state.EditValue == null || (Color)state.EditValue == Color.Empty;
        }

        private static int CharOffset(Font font)
        {
            return (int)Math.Round((font != null ? font.Height : 12) / 3.0);
        }

        private static float NextSize(float size, int direction)
        {
            if (direction > 0)
            {
                foreach (float step in FontSizes)
                    if (step > size)
                        return step;
                return size + 10;
            }
            for (int i = FontSizes.Length - 1; i >= 0; i--)
                if (FontSizes[i] < size)
                    return FontSizes[i];
            return Math.Max(1, size - 1);
        }

        private static string ToggleCase(string text)
        {
            char[] chars = text.ToCharArray();
            for (int i = 0; i < chars.Length; i++)
                chars[i] = char.IsUpper(chars[i]) ? char.ToLower(chars[i]) : char.ToUpper(chars[i]);
            return new string(chars);
        }

        /// <summary>Turns a font style on, or off when the whole selection has it.</summary>
        private void ToggleStyle(FontStyle style, Font font)
        {
            bool on = font == null || (font.Style & style) == 0;
            ChangeFonts(f => new Font(f, on ? f.Style | style : f.Style & ~style));
        }

        /// <summary>Sets a changed font on the selection, run by run where the selection mixes fonts.</summary>
        private void ChangeFonts(Func<Font, Font> change)
        {
            RichEditControl c = Control;
            int start = c.SelectionStart, length = c.SelectionLength;
            if (c.SelectionFont != null || length == 0)
            {
                c.SelectionFont = change(c.SelectionFont ?? c.Font);
                return;
            }
            c.BeginUpdate();
            int runStart = start;
            while (runStart < start + length)
            {
                c.Select(runStart, 1);
                Font runFont = c.SelectionFont ?? c.Font;
                int runEnd = runStart + 1;
                while (runEnd < start + length)
                {
                    c.Select(runEnd, 1);
                    if (!runFont.Equals(c.SelectionFont))
                        break;
                    runEnd++;
                }
                c.Select(runStart, runEnd - runStart);
                c.SelectionFont = change(runFont);
                runStart = runEnd;
            }
            c.Select(start, length);
            c.EndUpdate();
        }

        /// <summary>Changes the case of the selected text run by run, each run keeping its font and colours.</summary>
        private void ChangeCase(Func<string, string> change)
        {
            RichEditControl c = Control;
            int start = c.SelectionStart, length = c.SelectionLength;
            if (length == 0)
                return;
            c.BeginUpdate();
            int runStart = start;
            while (runStart < start + length)
            {
                c.Select(runStart, 1);
                Font font = c.SelectionFont ?? c.Font;
                Color color = c.SelectionColor, backColor = c.SelectionBackColor;
                int runEnd = runStart + 1;
                while (runEnd < start + length)
                {
                    c.Select(runEnd, 1);
                    if (!font.Equals(c.SelectionFont) || c.SelectionColor != color)
                        break;
                    runEnd++;
                }
                c.Select(runStart, runEnd - runStart);
                c.SelectedText = change(c.SelectedText);
                c.Select(runStart, runEnd - runStart);
                c.SelectionFont = font;
                c.SelectionColor = color;
                c.SelectionBackColor = backColor;
                runStart = runEnd;
            }
            c.Select(start, length);
            c.EndUpdate();
        }

        private void ShowFontForm()
        {
            RichEditControl c = Control;
            using (FontDialog dialog = new FontDialog())
            {
                dialog.Font = c.SelectionFont ?? c.Font;
                dialog.ShowColor = true;
                dialog.Color = c.SelectionColor;
                if (dialog.ShowDialog(c) == DialogResult.OK)
                {
                    c.SelectionFont = dialog.Font;
                    c.SelectionColor = dialog.Color;
                }
            }
        }

        private void OpenFile()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Filter = "Rich Text Format (*.rtf)|*.rtf|Text files (*.txt)|*.txt|All files (*.*)|*.*";
                if (dialog.ShowDialog(Control) == DialogResult.OK)
                    Control.LoadDocument(dialog.FileName);
            }
        }

        private void SaveFile()
        {
            DocumentSaveOptions options = Control.Options.DocumentSaveOptions;
            if (string.IsNullOrEmpty(options.CurrentFileName))
                SaveFileAs();
            else
                Control.SaveDocument(options.CurrentFileName, options.CurrentFormat);
        }

        private void SaveFileAs()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Rich Text Format (*.rtf)|*.rtf|Text files (*.txt)|*.txt";
                if (dialog.ShowDialog(Control) == DialogResult.OK)
                    Control.SaveDocument(dialog.FileName, dialog.FilterIndex == 2 ? DocumentFormat.PlainText : DocumentFormat.Rtf);
            }
        }

        /// <summary>The page (from 1) the caret is on.</summary>
        private int CurrentPage()
        {
            List<int> starts = Control.GetPageStarts();
            int page = 1;
            while (page < starts.Count && starts[page] <= Control.SelectionStart)
                page++;
            return page;
        }

        /// <summary>Puts the caret at the start of a page (from 1; 0 and less go to the first, too many to the last).</summary>
        private void GoToPage(int page)
        {
            List<int> starts = Control.GetPageStarts();
            page = Math.Max(1, Math.Min(starts.Count, page));
            Control.Select(starts[page - 1], 0);
            Control.ScrollToCaret();
        }
    }

    public class FindNextCommand : RichEditIdCommand
    {
        public FindNextCommand(RichEditControl control) : base(control, RichEditCommandId.FindNext) { }
    }

    public class SaveDocumentCommand : RichEditIdCommand
    {
        public SaveDocumentCommand(RichEditControl control) : base(control, RichEditCommandId.FileSave) { }
    }

    public class ZoomInCommand : RichEditIdCommand
    {
        public ZoomInCommand(RichEditControl control) : base(control, RichEditCommandId.ZoomIn) { }
    }

    public class ZoomOutCommand : RichEditIdCommand
    {
        public ZoomOutCommand(RichEditControl control) : base(control, RichEditCommandId.ZoomOut) { }
    }

    public class NextPageCommand : RichEditIdCommand
    {
        public NextPageCommand(RichEditControl control) : base(control, RichEditCommandId.NextPage) { }
    }

    public class PreviousPageCommand : RichEditIdCommand
    {
        public PreviousPageCommand(RichEditControl control) : base(control, RichEditCommandId.PreviousPage) { }
    }

    /// <summary>Goes to the page its state's EditValue names (from 1).</summary>
    public class GoToPageCommand : RichEditIdCommand
    {
        public GoToPageCommand(RichEditControl control) : base(control, RichEditCommandId.GoToPage) { }
    }

    /// <summary>Sets the selection's font family to the state's EditValue.</summary>
    public class ChangeFontNameCommand : RichEditIdCommand
    {
        public ChangeFontNameCommand(RichEditControl control) : base(control, RichEditCommandId.ChangeFontName) { }
    }

    /// <summary>Sets the selection's font size (points) to the state's EditValue.</summary>
    public class ChangeFontSizeCommand : RichEditIdCommand
    {
        public ChangeFontSizeCommand(RichEditControl control) : base(control, RichEditCommandId.ChangeFontSize) { }
    }

    /// <summary>Sets the selection's text colour to the state's EditValue (Color.Empty: the default).</summary>
    public class ChangeFontColorCommand : RichEditIdCommand
    {
        public ChangeFontColorCommand(RichEditControl control) : base(control, RichEditCommandId.ChangeFontForeColor) { }
    }

    /// <summary>Sets the selection's highlight colour to the state's EditValue (Color.Empty: none).</summary>
    public class ChangeFontBackColorCommand : RichEditIdCommand
    {
        public ChangeFontBackColorCommand(RichEditControl control) : base(control, RichEditCommandId.ChangeFontBackColor) { }
    }
}
