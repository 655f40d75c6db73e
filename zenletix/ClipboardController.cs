/*
 * Implements cut, copy and paste for an EditContext through the Windows Forms clipboard. Copy and
 * Cut take either the selection or, when the CopyLineWithoutSelection setting is on, the caret's
 * line, and pass it to CopyToClipboard. CopyToClipboard builds a DataObject with Unicode text, an
 * optional whole-line marker format, and RTF when a highlighter exists. It then raises the copied
 * event and hands the object to SetClipboardData. Paste reads the marker back to decide whether to
 * insert at column 0. Clipboard failures arrive as ExternalException: CanPaste reports false,
 * SetClipboardData defers to a timer, and Paste retries.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal sealed partial class ClipboardController
{
    private EditContext m_context;

    [ThreadStatic]
    private static int s_sequence;

    /// <summary>
    /// Receives the copied text through OnTextCopied and is changed only under the instance lock
    /// taken by the add and remove methods.
    /// </summary>
    private ChangeEventHandler m_changed;

    public ClipboardController(EditContext context)
    {
        m_context = context;
        context.GetSelection().AddChangedHandler(new EventHandler(this.OnSelectionChanged));
    }

    public bool IsAvailable()
    {
        return m_context.IsEditable();
    }

    public bool AlwaysEnabled()
    {
        return true;
    }

    public bool CanPaste()
    {
        if (!m_context.IsEditable())
        {
            return false;
        }

        try
        {
            // Clipboard access throws ExternalException while another process holds the clipboard;
            // that is reported as nothing to paste.
            return Clipboard.ContainsText();
        }
        catch (ExternalException)
        {
            return false;
        }
    }

    public bool HasSelection()
    {
        // A protected selection counts as no selection.
        return m_context.GetSelection().IsActive() && !m_context.GetSelection().IsProtected();
    }

    public bool IsSupported()
    {
        return true;
    }

    private void OnSelectionChanged(object sender, EventArgs e)
    {
    }

    private bool CopyToClipboard(string text, bool wholeLine)
    {
        // Empty text yields false, which Copy relies on to fall back to copying the caret's whole
        // line.
        if (text.Length <= 0)
        {
            return false;
        }

        DataObject dataObject = new DataObject();
        dataObject.SetData(DataFormats.UnicodeText, true, text);

        if (wholeLine)
        {
            // The one-byte stream only flags the payload; Paste checks whether the format is
            // present and never reads its contents.
            MemoryStream marker = new MemoryStream(1);
            marker.WriteByte((byte)1);
            dataObject.SetData(StringDecoder.Lookup(1450703933), false, marker);
        }

        if (m_context.GetDocument().GetHighlighter() != null)
        {
            dataObject.SetData(DataFormats.Rtf, RtfExporter.Export(m_context));
        }

        // Listeners are notified before the clipboard write, so they see the text even when that
        // write is deferred to the retry timer.
        OnTextCopied(new TextEventArgs(text));
        SetClipboardData(dataObject);
        return true;
    }

    private static void SetClipboardData(object data)
    {
        ClipboardPayload payload = new ClipboardPayload();
        payload.data = data;
        // The number is stamped before the attempt, so a deferred payload keeps the number it was
        // given at copy time.
        payload.sequence = ++s_sequence;

        try
        {
            // Passing true keeps the data on the clipboard after the application exits.
            Clipboard.SetDataObject(payload.data, true);
        }
        catch (ExternalException)
        {
            // On failure the payload goes to a ClipboardRetry whose timer fires OnRetryTick every
            // 100 ms, and this method returns without error.
            ClipboardRetry retry = new ClipboardRetry();
            retry.payload = payload;
            retry.retryTimer = new Timer();
            retry.retryTimer.Interval = 100;
            retry.retryTimer.Tick += new EventHandler(retry.OnRetryTick);
            retry.retryTimer.Start();
        }
    }

    private bool CopyToClipboard(string text)
    {
        return this.CopyToClipboard(text, false);
    }

    public void Cut(object sender, EventArgs e)
    {
        if (m_context.GetSelection().IsActive())
        {
            // Text is copied even from a protected selection; only the caret move and collapse are
            // skipped there.
            if (this.CopyToClipboard(m_context.GetSelection().GetText()) && !m_context.GetSelection().IsProtected())
            {
                m_context.BeginUpdate();
                m_context.GetCaret().SetPosition(m_context.GetSelection().GetRanges()[0].GetStart());
                m_context.GetSelection().Collapse();
                m_context.EndUpdate();
            }
        }
        else if (m_context.GetDocument().GetSettings().CopyLineWithoutSelection())
        {
            int lineIndex = m_context.GetDocument().GetLineIndex(m_context.GetCaret().Offset());
            LineInfo line = m_context.GetDocument().GetLine(lineIndex);
            string text = m_context.GetDocument().GetText(line.GetOffset(), line.GetLength());
            // Selecting the whole line first lets the protection check below apply to that line.
            m_context.GetSelection().SetRange(m_context.GetDocument().GetPosition(line.GetOffset()), m_context.GetDocument().GetPosition(line.GetOffset() + line.GetLength()));

            if (this.CopyToClipboard(text, true) && !m_context.GetSelection().IsProtected())
            {
                m_context.BeginUpdate();
                m_context.GetCaret().SetPosition(m_context.GetDocument().GetPosition(line.GetOffset()));
                m_context.GetSelection().Collapse();
                // Registers a caret command for column 0 of the cut line with PositionToEnd scope,
                // inside the same update block.
                m_context.GetDocument().Register(new CaretCommand(SelectionScope.PositionToEnd, new TextPosition(0, lineIndex)));
                m_context.EndUpdate();
            }
        }
    }

    public void Copy(object sender, EventArgs e)
    {
        // For example, empty selected text makes CopyToClipboard return false, so with the setting
        // on, control falls through and copies the caret line.
        bool done = this.CopyToClipboard(m_context.GetSelection().GetText()) || !m_context.GetDocument().GetSettings().CopyLineWithoutSelection();
        if (done)
        {
            return;
        }

        int lineIndex = m_context.GetDocument().GetLineIndex(m_context.GetCaret().Offset());
        LineInfo line = m_context.GetDocument().GetLine(lineIndex);
        string text = m_context.GetDocument().GetText(line.GetOffset(), line.GetLength());
        // The line is flagged as a whole line so a later Paste inserts it at column 0.
        this.CopyToClipboard(text, true);
    }

    public void Paste(object sender, EventArgs e)
    {
        if (!m_context.IsEditable())
        {
            return;
        }

        int attempts = 0;
        while (true)
        {
            try
            {
                IDataObject dataObject = Clipboard.GetDataObject();
                if (dataObject == null)
                {
                    return;
                }

                bool wholeLine = dataObject.GetDataPresent(StringDecoder.Lookup(1450703933));

                if (dataObject.GetDataPresent(DataFormats.UnicodeText))
                {
                    string text = (string)dataObject.GetData(DataFormats.UnicodeText);
                    if (text.Length > 0)
                    {
                        // The selection collapse and the insert share one undo batch; the finally
                        // block closes the batch even if insertion throws.
                        m_context.GetDocument().GetUndoStack().BeginBatch();
                        try
                        {
                            if (m_context.GetSelection().IsActive())
                            {
                                m_context.GetCaret().SetPosition(m_context.GetSelection().GetRanges()[0].GetStart());
                                m_context.GetSelection().Collapse();
                            }

                            if (wholeLine)
                            {
                                // The column is saved so whole-line text goes in at column 0 and
                                // the caret returns afterwards; nothing is inserted when column 0
                                // is protected.
                                int column = m_context.GetCaret().GetColumn();
                                m_context.GetCaret().SetColumn(0);
                                if (!m_context.IsProtectedAt(m_context.GetCaret().GetPosition()))
                                {
                                    m_context.InsertString(text);
                                }
                                m_context.GetCaret().SetColumn(column);
                            }
                            else
                            {
                                m_context.InsertString(text);
                            }
                        }
                        finally
                        {
                            m_context.GetDocument().GetUndoStack().EndBatch();
                        }
                    }
                }
                // Returns after any successful read, including when no text format is present or
                // the text is empty.
                return;
            }
            catch (ExternalException)
            {
                // Failures caught with attempts 0 through 5 loop again, so the seventh consecutive
                // ExternalException is rethrown.
                if (attempts > 5)
                {
                    throw;
                }
            }
            attempts++;
        }
    }

    public void ShowFirstDialog(object sender, EventArgs e)
    {
        DocumentOpener opener = new DocumentOpener();
        opener.Execute(this.m_context);
    }

    public void ShowSecondDialog(object sender, EventArgs e)
    {
        SecondDialog dialog = new SecondDialog();
        dialog.Execute(this.m_context);
    }

    protected void OnTextCopied(TextEventArgs e)
    {
        if (m_changed != null)
        {
            m_changed.Invoke(this, e);
        }
    }

    /// <summary>
    /// Synchronized locks this instance around the delegate combine.
    /// </summary>
    [MethodImpl(MethodImplOptions.Synchronized)]
    public void AddChangedHandler(ChangeEventHandler handler)
    {
        m_changed += handler;
    }

    [MethodImpl(MethodImplOptions.Synchronized)]
    public void RemoveChangedHandler(ChangeEventHandler handler)
    {
        m_changed -= handler;
    }

    private sealed class ClipboardPayload
    {
        public int sequence;
        public object data;
    }

    private sealed partial class ClipboardRetry
    {
        public ClipboardPayload payload;
        public Timer retryTimer;
    }
}
