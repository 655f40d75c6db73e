using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// The editor control the code viewers host: it owns the document and the text-area panel
/// (EditorPanel) and batches updates (Begin/EndUpdate) so the panel repaints once at the end.
/// </summary>
internal sealed class EditorHost : UserControl
{
    private readonly TextDocument document = new TextDocument();
    private readonly EditorPanel panel;
    private int updateLevel;
    private Encoding encoding = new UTF8Encoding(false);
    private PrintDocument printDocument;
    private int printLine;

    public EditorHost()
    {
        document.Register(new EditorOptions());
        // The fold regions are found again after each change; SpanManager keeps the folded flags.
        document.GetGrid().SetFormatter(new FoldingStrategy());
        document.SubscribeStatus(new NetworkEventHandler(delegate { document.GetGrid().SetSpanData(null, null); }));
        panel = new EditorPanel(this);
        panel.Dock = DockStyle.Fill;
        Controls.Add(panel);
        Font = GetOptions().GetStyleKey().DefaultFont();
    }

    /// <summary>The file the editor last loaded (SaveAs sets it back after saving elsewhere).</summary>
    public string FilePath { get; set; }

    /// <summary>
    /// Whether line numbers are shown: no line-number margin is part of the editor, the option only
    /// makes the fold margin draw its dotted left edge.
    /// </summary>
    public bool ShowLineNumbers
    {
        get { return GetOptions().ShowLineNumbers(); }
        set { GetOptions().SetShowLineNumbers(value); }
    }

    /// <summary>True when typing overwrites the character at the caret.</summary>
    public bool IsReplaceMode
    {
        get { return panel.GetController().GetMode() == EditMode.OverwriteMode; }
        set { panel.GetController().SetMode(value ? EditMode.OverwriteMode : EditMode.InsertMode); }
    }

    /// <summary>The font is the editor's text font: a new one re-lays the text out (zoom).</summary>
    protected override void OnFontChanged(EventArgs e)
    {
        base.OnFontChanged(e);
        GetOptions().SetOption(Font);
        panel.RefreshOverlay();
        panel.Invalidate(true);
    }

    /// <summary>
    /// Reads a file into the document. With autoLoadHighlighting the highlighting definition that
    /// lists the file's extension is taken; with autodetectEncoding a byte order mark picks the encoding.
    /// </summary>
    public void LoadFile(string path, bool autoLoadHighlighting, bool autodetectEncoding)
    {
        string text;
        using (StreamReader reader = new StreamReader(path, new UTF8Encoding(false), autodetectEncoding))
        {
            text = reader.ReadToEnd();
            encoding = reader.CurrentEncoding;
        }
        if (autoLoadHighlighting)
        {
            HighlightingDefinition config = ConfigRegistry.GetInstance().FindForExtension(Path.GetExtension(path));
            if (config != null) document.Register(config);
        }
        FilePath = path;
        document.Replace(0, document.GetLength(), text);
        document.GetUndoStack().Clear();
        panel.GetController().SetPosition(new TextPosition(0, 0));
        if (!IsUpdating()) panel.Invalidate(true);
    }

    /// <summary>Writes the text to a file in the encoding it was read in.</summary>
    public void SaveToFile(string path)
    {
        File.WriteAllText(path, document.GetText(), encoding);
    }

    /// <summary>Highlights the document by the definition of this name.</summary>
    public void SetHighlighting(string name)
    {
        document.Register(ConfigRegistry.GetInstance().Load(name));
    }

    /// <summary>The text of the selected ranges, one after another; empty when nothing is selected.</summary>
    public string GetSelectedText()
    {
        StringBuilder text = new StringBuilder();
        foreach (BoundedRange range in panel.GetView().GetSelection().GetRanges())
        {
            int start = document.Register(range.GetStart());
            text.Append(document.GetText(start, document.Register(range.GetEnd()) - start));
        }
        return text.ToString();
    }

    /// <summary>Puts text in place of the selection, or at the caret, and moves the caret after it.</summary>
    public void InsertText(string text)
    {
        EditContext context = panel.GetView();
        if (context.GetSelection().IsActive())
        {
            context.GetCaret().SetPosition(context.GetSelection().GetRanges()[0].GetStart());
            context.GetSelection().Collapse();
        }
        int offset = context.GetCaret().Offset();
        document.Insert(offset, text);
        context.GetCaret().SetPosition(document.GetPosition(offset + text.Length));
        panel.Invalidate(true);
    }

    /// <summary>Prints the text page by page in the editor's font and highlighting colours.</summary>
    public PrintDocument PrintDocument
    {
        get
        {
            if (printDocument == null)
            {
                printDocument = new PrintDocument();
                printDocument.BeginPrint += delegate { printLine = 0; };
                printDocument.PrintPage += PrintPage;
            }
            // A print preview leaves its own controller on the document (Mono): print to the printer again.
            printDocument.PrintController = new StandardPrintController();
            printDocument.DocumentName = FilePath;
            return printDocument;
        }
    }

    private void PrintPage(object sender, PrintPageEventArgs e)
    {
        StyleKey key = GetOptions().GetStyleKey();
        float lineHeight = key.DefaultFont().GetHeight(e.Graphics);
        float y = e.MarginBounds.Top;
        while (printLine < document.GetLineCount() && y + lineHeight <= e.MarginBounds.Bottom)
        {
            LineInfo line = document.GetLine(printLine);
            float x = e.MarginBounds.Left;
            List<StyledRun> runs = line.GetRuns();
            if (runs == null || runs.Count == 0)
            {
                e.Graphics.DrawString(document.GetText(line.GetOffset(), line.GetLength()), key.DefaultFont(), Brushes.Black, x, y, StringFormat.GenericTypographic);
            }
            else
            {
                int column = 0;
                foreach (StyledRun run in runs)
                {
                    string text = document.GetText(line.GetOffset() + column, run.GetLength());
                    if (run.GetKind() == SegmentKind.Tab) text = new string(' ', GetOptions().GetTabSize());
                    Font font = run.GetFont(key) ?? key.DefaultFont();
                    using (Brush brush = new SolidBrush(run.GetStyle().GetForeground()))
                        e.Graphics.DrawString(text, font, brush, x, y, StringFormat.GenericTypographic);
                    x += e.Graphics.MeasureString(text, font, PointF.Empty, StringFormat.GenericTypographic).Width;
                    column += run.GetLength();
                }
            }
            y += lineHeight;
            printLine++;
        }
        e.HasMorePages = printLine < document.GetLineCount();
    }

    public IDocument GetDocument()
    {
        return document;
    }

    public IEditorOptions GetOptions()
    {
        return document.GetSettings();
    }

    public EditorPanel GetEditorPanel()
    {
        return panel;
    }

    public bool IsUpdating()
    {
        return updateLevel > 0;
    }

    public void BeginUpdate()
    {
        ++updateLevel;
    }

    public void EndUpdate()
    {
        if (--updateLevel == 0)
        {
            document.CommitUpdate();
            panel.Invalidate(true);
        }
    }

    /// <summary>The "n of m" position a popup shows for the item it highlights.</summary>
    public string FormatCounter(int position, int count)
    {
        return string.Format("{0} of {1}", position, count);
    }
}
