// Stands for DevExpress XtraRichEdit's RichEditControl (DevExpress.XtraRichEdit.RichEditControl) with
// its options, views and DocumentFormat, on the Windows Forms RichTextBox: it loads and saves RTF,
// plain text, DOCX/DOTX (OpenXml, through the package DocumentFormat.OpenXml) and ODT (OpenDocument,
// the zip's content.xml) with paragraphs and the run formatting a RichTextBox shows (DocumentFiles.cs);
// LoadDocument(path) tells the format from the file's first bytes, as the real control does. It formats
// the selection through the RichTextBox's Selection* members (the commands in Commands.cs), prints the
// text page by page on the page settings the margin and orientation commands set, and raises UpdateUI
// when the selection or text changes so the bar items show the selection's state. A RichTextBox has no
// pages of its own: the print pagination is the document's pages (PrintLayoutView.PageCount, the page
// commands).
// Doc, Word's binary format, which the stand-in cannot write, is saved and loaded as RTF.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : RichTextBox
    {
        private readonly RichEditControlOptions options = new RichEditControlOptions();
        private readonly RichEditView activeView;
        private readonly RichEditViewRepository views;
        private Margins pageMargins = new Margins(100, 100, 100, 100);
        private int updateLevel;
        private int printPosition;

        public RichEditControl()
        {
            activeView = new RichEditView(this);
            views = new RichEditViewRepository(this);
            HideSelection = false;
            AcceptsTab = true;
        }

        public RichEditViewType ActiveViewType { get; set; }

        public RichEditView ActiveView
        {
            get { return activeView; }
        }

        public RichEditViewRepository Views
        {
            get { return views; }
        }

        public RichEditControlOptions Options
        {
            get { return options; }
        }

        /// <summary>The bar manager whose menus the control uses.</summary>
        public DevExpress.XtraBars.BarManager MenuManager { get; set; }

        /// <summary>The margins of the pages the document prints on, in hundredths of an inch.</summary>
        public Margins PageMargins
        {
            get { return pageMargins; }
            set { pageMargins = value; }
        }

        /// <summary>Whether the pages print turned (landscape).</summary>
        public bool Landscape { get; set; }

        /// <summary>The page the document is laid out on (Letter, turned when Landscape), in hundredths of an inch.</summary>
        internal Rectangle PageBounds
        {
            get { return Landscape ? new Rectangle(0, 0, 1100, 850) : new Rectangle(0, 0, 850, 1100); }
        }

        /// <summary>The text the last search looked for (the search form and FindNextCommand).</summary>
        public string SearchText { get; set; }

        public event EventHandler BeforeDispose;

        /// <summary>Raised when the selection or the text changes, for the bar items to update.</summary>
        public event EventHandler UpdateUI;

        public void BeginUpdate()
        {
            updateLevel++;
        }

        public void EndUpdate()
        {
            if (--updateLevel == 0)
                RaiseUpdateUI();
        }

        internal void RaiseUpdateUI()
        {
            if (updateLevel > 0)
                return;
            EventHandler handler = UpdateUI;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        // Mono's RichTextBox counts two characters for each line break in SelectionLength (its Text holds one),
        // and reads the selection's font and colour through a length of its own that only the SelectionLength
        // setter keeps: a selection made with the keys, the mouse or an undo leaves it stale, and those getters
        // then read another place, or throw on an empty line. Each read sets it first (.NET has no such field).
        private static readonly FieldInfo MonoSelectionLength = typeof(TextBoxBase).GetField("selection_length", BindingFlags.Instance | BindingFlags.NonPublic);

        public override int SelectionLength
        {
            get { return SelectedText.Length; }
            set { base.SelectionLength = value; }
        }

        public new Font SelectionFont
        {
            get { SetMonoSelectionLength(); return base.SelectionFont; }
            set { base.SelectionFont = value; }
        }

        public new Color SelectionColor
        {
            get { SetMonoSelectionLength(); return base.SelectionColor; }
            set { base.SelectionColor = value; }
        }

        private void SetMonoSelectionLength()
        {
            if (MonoSelectionLength != null)
                MonoSelectionLength.SetValue(this, SelectionLength > 0 ? SelectionLength : -1);
        }

        protected override void OnSelectionChanged(EventArgs e)
        {
            base.OnSelectionChanged(e);
            RaiseUpdateUI();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Modified = true;
            RaiseUpdateUI();
        }

        /// <summary>Loads a file, its format told by its first bytes: RTF, a zip (ODT where it holds content.xml, else DOCX), or else plain text.</summary>
        public void LoadDocument(string fileName)
        {
            LoadDocument(fileName, DetectFormat(fileName));
        }

        public void LoadDocument(string fileName, DocumentFormat format)
        {
            if (format == DocumentFormat.Rtf || format == DocumentFormat.Doc)
                Rtf = File.ReadAllText(fileName, Encoding.Default);
            else if (format == DocumentFormat.PlainText)
                Text = File.ReadAllText(fileName);
            else if (format == DocumentFormat.OpenXml)
                Rtf = RichTextBuilder.ToRtf(OpenXmlFile.Read(fileName), Font.Name);
            else if (format == DocumentFormat.OpenDocument)
                Rtf = RichTextBuilder.ToRtf(OpenDocumentFile.Read(fileName), Font.Name);
            else
                throw new NotSupportedException("The stand-in reads RTF, plain text, OpenXml and OpenDocument only, not " + format + ".");
            options.DocumentSaveOptions.CurrentFileName = fileName;
            options.DocumentSaveOptions.CurrentFormat = format;
            Modified = false;
            Select(0, 0);
            RaiseUpdateUI();
        }

        public void SaveDocument(string fileName, DocumentFormat format)
        {
            if (format == DocumentFormat.Rtf || format == DocumentFormat.Doc)
                File.WriteAllText(fileName, Rtf);
            else if (format == DocumentFormat.PlainText)
                File.WriteAllText(fileName, Text, Encoding.UTF8);
            else if (format == DocumentFormat.OpenXml)
                OpenXmlFile.Write(fileName, GetParagraphs());
            else if (format == DocumentFormat.OpenDocument)
                OpenDocumentFile.Write(fileName, GetParagraphs());
            else
                throw new NotSupportedException("The stand-in writes RTF, plain text, OpenXml and OpenDocument only, not " + format + ".");
            options.DocumentSaveOptions.CurrentFileName = fileName;
            options.DocumentSaveOptions.CurrentFormat = format;
            Modified = false;
        }

        private static DocumentFormat DetectFormat(string fileName)
        {
            byte[] head = new byte[5];
            int read;
            using (FileStream file = File.OpenRead(fileName))
                read = file.Read(head, 0, head.Length);
            string start = Encoding.ASCII.GetString(head, 0, read);
            if (start == "{\\rtf")
                return DocumentFormat.Rtf;
            if (start.StartsWith("PK\u0003\u0004"))
                return OpenDocumentFile.IsOpenDocument(fileName) ? DocumentFormat.OpenDocument : DocumentFormat.OpenXml;
            return DocumentFormat.PlainText;
        }

        /// <summary>The text's paragraphs, each split into runs of one font and colour; the control's own font name, size and colour count as none.</summary>
        private List<List<DocumentRun>> GetParagraphs()
        {
            List<List<DocumentRun>> paragraphs = new List<List<DocumentRun>> { new List<DocumentRun>() };
            string text = Text;
            int selectionStart = SelectionStart, selectionLength = SelectionLength;
            BeginUpdate();
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] == '\n')
                {
                    paragraphs.Add(new List<DocumentRun>());
                    continue;
                }
                Select(i, 1);
                Font font = SelectionFont ?? Font;
                DocumentRun run = new DocumentRun
                {
                    Text = text[i].ToString(),
                    Bold = font.Bold,
                    Italic = font.Italic,
                    Underline = font.Underline,
                    Strike = font.Strikeout,
                    Size = Math.Abs(font.SizeInPoints - Font.SizeInPoints) < 0.5f ? 0 : font.SizeInPoints,
                    FontName = font.Name == Font.Name ? null : font.Name,
                    Color = SelectionColor.ToArgb() == ForeColor.ToArgb() ? Color.Empty : SelectionColor,
                    Alignment = SelectionAlignment
                };
                List<DocumentRun> runs = paragraphs[paragraphs.Count - 1];
                if (runs.Count > 0 && runs[runs.Count - 1].SameFormat(run))
                    runs[runs.Count - 1].Text += run.Text;
                else
                    runs.Add(run);
            }
            Select(selectionStart, selectionLength);
            EndUpdate();
            return paragraphs;
        }

        /// <summary>
        /// Writes the text as a PDF (PdfPig's document builder): Helvetica 11 pt on A4 pages, lines
        /// wrapped at the page width; formatting and pictures are not carried over.
        /// </summary>
        public void ExportToPdf(string fileName)
        {
            const double fontSize = 11, margin = 56, lineHeight = 14;
            UglyToad.PdfPig.Writer.PdfDocumentBuilder builder = new UglyToad.PdfPig.Writer.PdfDocumentBuilder();
            UglyToad.PdfPig.Writer.PdfDocumentBuilder.AddedFont font = builder.AddStandard14Font(UglyToad.PdfPig.Fonts.Standard14Fonts.Standard14Font.Helvetica);
            UglyToad.PdfPig.Writer.PdfPageBuilder page = null;
            double y = 0;
            foreach (string line in WrapForPdf(builder, font, fontSize))
            {
                if (page == null || y < margin)
                {
                    page = builder.AddPage(UglyToad.PdfPig.Content.PageSize.A4);
                    y = page.PageSize.Height - margin;
                }
                if (line.Length > 0)
                    page.AddText(line, fontSize, new UglyToad.PdfPig.Core.PdfPoint(margin, y), font);
                y -= lineHeight;
            }
            if (page == null)
                builder.AddPage(UglyToad.PdfPig.Content.PageSize.A4);
            File.WriteAllBytes(fileName, builder.Build());
        }

        /// <summary>The text's lines, wrapped at words to an A4 page's width, in the characters Helvetica has.</summary>
        private IEnumerable<string> WrapForPdf(UglyToad.PdfPig.Writer.PdfDocumentBuilder builder, UglyToad.PdfPig.Writer.PdfDocumentBuilder.AddedFont font, double fontSize)
        {
            const int maxChars = 90;
            foreach (string rawLine in Text.Replace("\r", "").Split('\n'))
            {
                StringBuilder clean = new StringBuilder();
                foreach (char ch in rawLine)
                    clean.Append(ch == '\t' ? ' ' : (ch < 32 || ch > 255 ? '?' : ch));
                string line = clean.ToString();
                while (line.Length > maxChars)
                {
                    int cut = line.LastIndexOf(' ', maxChars);
                    if (cut <= 0)
                        cut = maxChars;
                    yield return line.Substring(0, cut);
                    line = line.Substring(cut).TrimStart(' ');
                }
                yield return line;
            }
        }

        public void CloseImeWindow(ImeCloseStatus closeStatus)
        {
        }

        /// <summary>Whether the control dealt with an exception a command raised: it deals with none.</summary>
        public bool HandleException(Exception e)
        {
            return false;
        }

        /// <summary>A command of the control, by its id.</summary>
        public Commands.RichEditCommand CreateCommand(Commands.RichEditCommandId id)
        {
            return new Commands.RichEditIdCommand(this, id);
        }

        // Printing: the text, page by page, in the selection's fonts where a run has one font.

        private PrintDocument CreatePrintDocument()
        {
            PrintDocument document = new PrintDocument();
            document.DefaultPageSettings.Margins = (Margins)pageMargins.Clone();
            document.DefaultPageSettings.Landscape = Landscape;
            document.BeginPrint += delegate { printPosition = 0; };
            document.PrintPage += delegate(object sender, PrintPageEventArgs e)
            {
                printPosition = PrintPage(e.Graphics, e.MarginBounds, printPosition);
                e.HasMorePages = printPosition < TextLength;
            };
            return document;
        }

        /// <summary>Draws the text from start on one page; returns where the next page starts.</summary>
        internal int PrintPage(Graphics graphics, Rectangle bounds, int start)
        {
            string text = Text;
            int end = NextPageStart(graphics, bounds, start);
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            {
                format.Trimming = StringTrimming.Word;
                graphics.DrawString(text.Substring(start, end - start), Font, Brushes.Black, bounds, format);
            }
            return end;
        }

        private int NextPageStart(Graphics graphics, Rectangle bounds, int start)
        {
            string text = Text;
            if (start >= text.Length)
                return text.Length;
            using (StringFormat format = new StringFormat(StringFormat.GenericTypographic))
            {
                format.Trimming = StringTrimming.Word;
                int fitted, lines;
                graphics.MeasureString(text.Substring(start), Font, bounds.Size, format, out fitted, out lines);
                return start + Math.Max(1, fitted);
            }
        }

        /// <summary>The character index each printed page starts at.</summary>
        internal List<int> GetPageStarts()
        {
            List<int> starts = new List<int>();
            Rectangle page = PageBounds;
            Rectangle bounds = new Rectangle(pageMargins.Left, pageMargins.Top,
                page.Width - pageMargins.Left - pageMargins.Right,
                page.Height - pageMargins.Top - pageMargins.Bottom);
            using (Bitmap bitmap = new Bitmap(1, 1))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.PageUnit = GraphicsUnit.Display;
                int start = 0;
                do
                {
                    starts.Add(start);
                    start = NextPageStart(graphics, bounds, start);
                } while (start < TextLength);
            }
            return starts;
        }

        public void ShowPrintDialog()
        {
            using (PrintDocument document = CreatePrintDocument())
            using (PrintDialog dialog = new PrintDialog())
            {
                dialog.Document = document;
                dialog.UseEXDialog = true;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    document.Print();
            }
        }

        public void ShowPrintPreview()
        {
            using (PrintDocument document = CreatePrintDocument())
            using (PrintPreviewDialog dialog = new PrintPreviewDialog())
            {
                dialog.Document = document;
                dialog.ShowDialog(this);
            }
        }

        public void Print()
        {
            using (PrintDocument document = CreatePrintDocument())
                document.Print();
        }

        /// <summary>Asks for a text and finds it after the caret.</summary>
        public void ShowSearchForm()
        {
            using (Form form = new Form())
            {
                TextBox box = new TextBox { Text = SearchText ?? SelectedText, Dock = DockStyle.Top };
                Button next = new Button { Text = "Find Next", Dock = DockStyle.Bottom, DialogResult = DialogResult.OK };
                form.Text = "Find";
                form.ClientSize = new Size(300, box.Height + next.Height);
                form.Controls.Add(box);
                form.Controls.Add(next);
                form.AcceptButton = next;
                form.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                if (form.ShowDialog(this) != DialogResult.OK || box.Text.Length == 0)
                    return;
                SearchText = box.Text;
            }
            new Commands.FindNextCommand(this).Execute();
        }

        /// <summary>Selects the next match of SearchText after the selection, from the top again at the end.</summary>
        internal bool FindNextMatch()
        {
            if (string.IsNullOrEmpty(SearchText))
                return false;
            int from = SelectionStart + SelectionLength;
            int found = from < TextLength ? Find(SearchText, from, RichTextBoxFinds.None) : -1;
            if (found < 0)
                found = Find(SearchText, 0, RichTextBoxFinds.None);
            if (found >= 0)
            {
                // Mono's RichTextBox.Find returns the match without selecting it.
                Select(found, SearchText.Length);
                ScrollToCaret();
            }
            return found >= 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                EventHandler handler = BeforeDispose;
                if (handler != null)
                    handler(this, EventArgs.Empty);
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>Stands for the control's ActiveView: its zoom.</summary>
    public class RichEditView
    {
        private readonly RichEditControl control;

        internal RichEditView(RichEditControl control)
        {
            this.control = control;
        }

        public float ZoomFactor
        {
            get { return control.ZoomFactor; }
            set { control.ZoomFactor = value; }
        }
    }

    /// <summary>Stands for RichEditViewRepository: the control's views (the print layout's pages).</summary>
    public class RichEditViewRepository
    {
        private readonly PrintLayoutView printLayoutView;

        internal RichEditViewRepository(RichEditControl control)
        {
            printLayoutView = new PrintLayoutView(control);
        }

        public PrintLayoutView PrintLayoutView
        {
            get { return printLayoutView; }
        }
    }

    public class PrintLayoutView
    {
        private readonly RichEditControl control;

        internal PrintLayoutView(RichEditControl control)
        {
            this.control = control;
        }

        /// <summary>How many pages the document prints on.</summary>
        public int PageCount
        {
            get { return control.GetPageStarts().Count; }
        }
    }

    public class RichEditControlOptions
    {
        private readonly RichEditBehaviorOptions behavior = new RichEditBehaviorOptions();
        private readonly DocumentSaveOptions documentSaveOptions = new DocumentSaveOptions();

        public RichEditBehaviorOptions Behavior
        {
            get { return behavior; }
        }

        public DocumentSaveOptions DocumentSaveOptions
        {
            get { return documentSaveOptions; }
        }
    }

    public class RichEditBehaviorOptions
    {
        public DocumentCapability Drag { get; set; }
        public DocumentCapability Drop { get; set; }
    }

    /// <summary>The file the document was last loaded from or saved to, and its format.</summary>
    public class DocumentSaveOptions
    {
        public string CurrentFileName { get; set; }
        public DocumentFormat CurrentFormat { get; set; }
    }

    public enum DocumentFormat
    {
        Undefined,
        PlainText,
        Rtf,
        Html,
        OpenXml,
        Mht,
        WordML,
        OpenDocument,
        Doc
    }

    public enum RichEditViewType
    {
        Simple,
        Draft,
        PrintLayout
    }

    public enum DocumentCapability
    {
        Default,
        Disabled,
        Enabled,
        Hidden
    }

    public enum ImeCloseStatus
    {
        ImeCompositionCancel,
        ImeCompositionComplete
    }
}

namespace DevExpress.XtraRichEdit
{
    /// <summary>Stands for PopupMenuShowingEventArgs: the context menu about to show.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(ContextMenuStrip menu)
        {
            Menu = menu;
        }

        public ContextMenuStrip Menu { get; private set; }
    }
}
