using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Key filters of EditContext: an open popup takes the keys it handles (Escape, the list keys)
/// before the text area does. The keys left run the key commands of the table below; typed
/// characters go in at the caret (OnKeyPress, EditContext.Mouse.cs).
/// </summary>
internal sealed partial class EditContext
{
    private readonly List<KeyFilter> keyFilters = new List<KeyFilter>();
    private Dictionary<Keys, IShortcuts> keyCommands;
    private bool selectionChanged;

    public void AddKeyFilter(KeyFilter filter)
    {
        keyFilters.Add(filter);
    }

    public void RemoveKeyFilter(KeyFilter filter)
    {
        keyFilters.Remove(filter);
    }

    /// <summary>Every typed character is text for the editor, not a menu mnemonic.</summary>
    protected override bool IsInputChar(char charCode)
    {
        return true;
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        foreach (KeyFilter filter in keyFilters.ToArray())
            if (filter(keyData)) return true;
        if (ProcessKey(keyData)) return true;
        return base.ProcessCmdKey(ref msg, keyData);
    }

    /// <summary>The key commands by the keys that run them.</summary>
    private Dictionary<Keys, IShortcuts> GetKeyCommands()
    {
        if (keyCommands == null)
        {
            keyCommands = new Dictionary<Keys, IShortcuts>();
            Bind(new SelectableCommand(), Keys.Left);
            Bind(new CaretCommandBase(), Keys.Right);
            Bind(new ActionBase(), Keys.Up);
            Bind(new SelectionCommandBase(), Keys.Down);
            Bind(new TrackSelectionCommand(), Keys.Shift | Keys.Left);
            Bind(new TrackScrollCommand(), Keys.Shift | Keys.Right);
            Bind(new SessionSaveHandler(), Keys.Shift | Keys.Up);
            Bind(new TrackCaretCommand(), Keys.Shift | Keys.Down);
            Bind(new WrappingSelectionMover(), Keys.Home);
            Bind(new SelectionMover(), Keys.End);
            Bind(new ClearSelectionStrategy(), Keys.Control | Keys.Home);
            Bind(new SyncCaretCommand(), Keys.Control | Keys.End);
            Bind(new ScrollAdjuster(), Keys.Control | Keys.Up);
            Bind(new ScrollPositioner(), Keys.Control | Keys.Down);
            Bind(new IndentCommand(), Keys.Tab);
            Bind(new UnindentCommand(), Keys.Shift | Keys.Tab);
            Bind(new DocumentOpener(), Keys.Delete);
            Bind(new DeleteLinesCommand(), Keys.Control | Keys.Shift | Keys.Delete);
            Bind(new SelectionMoveCommand(), Keys.Control | Keys.OemCloseBrackets);
            Bind(new ResetStateCommand(), Keys.Control | Keys.C);
            Bind(new SelectAllCommand(), Keys.Control | Keys.X);
            Bind(new ShowStatusCommand(), Keys.Control | Keys.V);
            Bind(new SecondDialog(), Keys.Control | Keys.A);
            GetSelection().AddChangedHandler(delegate { selectionChanged = true; });
        }
        return keyCommands;
    }

    private void Bind(IShortcuts command, params Keys[] keys)
    {
        command.ShortcutKeys = keys;
        foreach (Keys key in keys)
            keyCommands[key] = command;
    }

    /// <summary>
    /// Runs the command of a key. The selection is dropped afterwards unless the command set it or
    /// asked to keep it; the view follows the caret when it moved (the scroll keys move the view
    /// alone). Returns false for keys without a command.
    /// </summary>
    private bool ProcessKey(Keys keyData)
    {
        IShortcuts command;
        if (GetKeyCommands().TryGetValue(keyData, out command))
        {
            autoClearSelection = true;
            selectionChanged = false;
            TextPosition caret = controller.GetPosition();
            command.Execute(this);
            if (autoClearSelection && !selectionChanged) GetSelection().Clear();
            if (controller.GetPosition() != caret) ScrollToCaret();
            Redraw();
            return true;
        }
        switch (keyData)
        {
            case Keys.Back:
                Backspace();
                break;
            case Keys.Enter:
                TypeText(Environment.NewLine);
                break;
            case Keys.Control | Keys.Z:
                GetDocument().GetUndoStack().Undo();
                controller.SetPosition(controller.GetPosition());
                break;
            case Keys.Control | Keys.Y:
                GetDocument().GetUndoStack().Redo();
                controller.SetPosition(controller.GetPosition());
                break;
            default:
                return false;
        }
        ScrollToCaret();
        Redraw();
        return true;
    }

    /// <summary>Removes the selection, or else the character (or line break) before the caret.</summary>
    private void Backspace()
    {
        if (GetSelection().IsActive())
        {
            DocumentOpener.OpenDocument(this);
            return;
        }
        int offset = controller.Offset();
        if (offset == 0 || !CanModify(offset - 1)) return;
        TextPosition position = controller.GetPosition();
        int start = offset - 1;
        if (position.GetColumn() == 0)
        {
            LineInfo previous = GetDocument().GetLine(position.GetLine() - 1);
            start = previous.GetOffset() + previous.GetLength();
        }
        GetDocument().Remove(start, offset - start);
        controller.SetPosition(GetDocument().GetPosition(start));
        SetDesiredColumn();
    }

    /// <summary>
    /// Puts typed text in at the caret, in place of the selection, as one undo step: inserted, or
    /// in overwrite mode over the characters at the caret. Read-only text is left as it is.
    /// </summary>
    private void TypeText(string text)
    {
        if (!IsEditable() || !CanModify(controller.Offset())) return;
        GetDocument().GetUndoStack().BeginBatch();
        if (GetSelection().IsActive())
        {
            controller.SetPosition(GetSelection().GetRanges()[0].GetStart());
            GetSelection().Collapse();
        }
        else
        {
            GetSelection().Clear();
        }
        if (controller.GetMode() == EditMode.OverwriteMode && text.Length == 1)
            ReplaceChar(text[0]);
        else
            InsertString(text);
        GetDocument().GetUndoStack().EndBatch();
        SetDesiredColumn();
    }
}
