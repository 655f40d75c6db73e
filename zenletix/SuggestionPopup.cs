/*
 * Completion list popup. Create asks the formatter for items at the caret and, if any exist,
 * builds and shows the list, adding a scroll bar beyond ten entries and a side window for the
 * selected item's description. The popup tracks a document range from initialCursorPosition to
 * finalCursorPosition that grows and shrinks with edits inside it. Caret moves within the range
 * reselect by typed prefix, and moves outside close the popup. Filtered keys navigate the list or
 * commit the selection, and the formatter classifies typed characters.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

internal sealed partial class SuggestionPopup : PopupFormBase {
    private IToken[] options;
    private SuggestionListView list;
    private VScrollBar scrollBar = new VScrollBar();
    private IFormatter source;
    private IDocument document;
    /// <summary>
    /// Start and end of the typed range as document offsets. The end follows edits inside the
    /// range, and both shift when a character is typed before the start.
    /// </summary>
    private int initialCursorPosition;
    private int finalCursorPosition;
    private bool autoClose = true;
    private bool minimumWidth = true;
    private PopupForm descriptionWindow = null;
    private Rectangle workingArea;
    private bool keepOpen;
    private MouseWheelAccumulator wheelAccumulator = new MouseWheelAccumulator();
    /// <summary>
    /// Stops the list's first-item change and the scroll bar's value change from triggering each
    /// other in a loop.
    /// </summary>
    private bool scrolling;
    private SuggestionPopup(IFormatter source, IToken[] options, Form activeForm, EditorHost host, bool autoClose, bool minimumWidth) : base(activeForm, host) {
        this.source = source;
        this.options = options;
        this.document = host.GetDocument();
        this.autoClose = autoClose;
        this.minimumWidth = minimumWidth;
        this.workingArea = Screen.GetWorkingArea(Location);
        // Both ends start at caret offset + 1. A pre-selection of length L moves the start back L
        // + 1 and the end back 1, so caret 20 with "ab" gives the range 18 to 20.
        this.initialCursorPosition = host.GetEditorPanel().GetController().Offset() + 1;
        this.finalCursorPosition = this.initialCursorPosition;
        if (source.GetPreSelection() != null) {
            this.initialCursorPosition -= source.GetPreSelection().Length + 1;
            this.finalCursorPosition -= 1;
        }
        list = new SuggestionListView(options);
        list.SetImageList(source.GetImageList());
        list.Dock = DockStyle.Fill;
        list.AddSelectedItemChangedHandler(new EventHandler(TheOptionsListSelectedIndexChangedHandler));
        list.DoubleClick += new EventHandler(TheDoubleClickHandler);
        list.Click += new EventHandler(TheListClickHandler);
        this.Controls.Add(list);
        // The scroll bar exists only beyond ten options, matching the ten rows GetListSize shows;
        // LargeChange 10 equals one page.
        if (options.Length > 10) {
            scrollBar.Dock = DockStyle.Right;
            scrollBar.Minimum = 0;
            scrollBar.Maximum = options.Length - 1;
            scrollBar.SmallChange = 1;
            scrollBar.LargeChange = 10;
            this.list.AddFirstItemChangedHandler(new EventHandler(this.TheFirstItemChangedHandler));
            this.Controls.Add(scrollBar);
        }
        // The base constructor positioned the window with an empty size, so it is positioned again
        // once the list size is known.
        this.size = this.GetListSize();
        this.PositionPopup();
        if (this.descriptionWindow == null) {
            this.descriptionWindow = new PopupForm(activeForm);
        }
        this.PositionDescriptionWindow();
        this.descriptionWindow.ShowPopup();
        this.descriptionWindow.MouseMove += new MouseEventHandler(HandleMouseLeave);
        host.Focus();
        // Called directly so the description window reflects the first selection before any change
        // event fires.
        TheOptionsListSelectedIndexChangedHandler(this, EventArgs.Empty);
        if (source.GetDefaultIndex() >= 0) {
            list.SelectIndex(source.GetDefaultIndex());
        }
        if (source.GetPreSelection() != null) {
            HandleCaretMoved(this, EventArgs.Empty);
        }
        scrollBar.ValueChanged += new EventHandler(this.TheScrollBarValueChangedHandler);
        document.SubscribeStatus(new NetworkEventHandler(this.TheDocumentChangedHandler));
    }
    public static SuggestionPopup Open(Form activeForm, EditorHost host, string prefill, IFormatter source, char stopChar) {
        return Create(activeForm, host, prefill, source, stopChar, true, true);
    }
    /// <summary>
    /// Returns null without creating a window when the formatter yields no items; a stop character
    /// of '\0' puts the popup in keep-open mode.
    /// </summary>
    public static SuggestionPopup Create(Form activeForm, EditorHost host, string prefill, IFormatter source, char stopChar, bool autoclose, bool minimumwidth) {
        IToken[] options = source.GenerateItems(prefill, host.GetEditorPanel().GetView(), stopChar);
        if (options != null && options.Length > 0) {
            SuggestionPopup newForm = new SuggestionPopup(source, options, activeForm, host, autoclose, minimumwidth);
            newForm.SetKeepOpen(stopChar == '\0');
            newForm.ShowPopup();
            return newForm;
        } else return null;
    }
    private void TheFirstItemChangedHandler(object sender, EventArgs e) {
        if (this.scrolling) return;
        this.scrolling = true;
        this.scrollBar.Value = Math.Min(this.scrollBar.Maximum, this.list.GetFirstItem());
        this.scrolling = false;
    }
    /// <summary>
    /// Scrolls the list to the bar's value, then returns focus to the editor view so typing
    /// continues there.
    /// </summary>
    private void TheScrollBarValueChangedHandler(object sender, EventArgs e) {
        if (this.scrolling) return;
        this.scrolling = true;
        this.list.SetFirstItem(scrollBar.Value);
        this.list.Refresh();
        this.host.GetEditorPanel().GetView().Focus();
        this.scrolling = false;
    }
    /// <summary>
    /// Puts the description window at the popup's right edge unless twice the right space does not
    /// exceed the left space. With left 600 and right 400, 800 &gt; 600 chooses the right; left 900
    /// places it at Left minus its width.
    /// </summary>
    private void PositionDescriptionWindow() {
        Rectangle formBounds = Bounds;
        int widthLeftOfScreen = formBounds.Left - workingArea.Left;
        int widthRightOfScreen = workingArea.Right - formBounds.Right;
        if (widthRightOfScreen * 2 > widthLeftOfScreen) {
            formBounds = this.Bounds;
            var point = new Point(formBounds.Right, this.Bounds.Top);
            if (descriptionWindow.Location != point) descriptionWindow.Location = point;
        } else {
            formBounds = this.Bounds;
            var point = new Point(formBounds.Left - descriptionWindow.Width, this.Bounds.Top);
            if (descriptionWindow.Location != point) descriptionWindow.Location = point;
        }
    }
    /// <summary>
    /// The null check covers the call from the base constructor, which runs before
    /// descriptionWindow exists.
    /// </summary>
    protected override void PositionPopup() {
        base.PositionPopup();
        if (descriptionWindow != null) {
            this.PositionDescriptionWindow();
        }
    }
    /// <summary>
    /// Inverts the wheel if the option is set and clamps so the last page stays full. With 25
    /// options, Maximum is 24 and the limit is 24 - 10 + 1 = 15, so value 14 plus 3 lines becomes
    /// 15.
    /// </summary>
    public void HandleWheel(MouseEventArgs e) {
        int mouseWheelLines = wheelAccumulator.ComputeWheelLines(e);
        if (mouseWheelLines == 0) return;
        if (host.GetOptions().IsWheelInverted()) {
            mouseWheelLines = 0 - mouseWheelLines;
        }
        int newValue = scrollBar.Value + (scrollBar.SmallChange * mouseWheelLines);
        scrollBar.Value = Math.Max(scrollBar.Minimum, Math.Min(scrollBar.Maximum - scrollBar.LargeChange + 1, newValue));
    }
    private void TheOptionsListSelectedIndexChangedHandler(object sender, EventArgs e) {
        IToken option = list.GetSelectedItem();
        // A description is shown only when autoClose is set and the selection has a non-empty
        // Description; otherwise the caption is cleared.
        if (autoClose && option != null && option.Description != null && option.Description.Length > 0) {
            descriptionWindow.SetCaption(option.Description);
            this.PositionDescriptionWindow();
        } else {
            descriptionWindow.SetCaption(null);
        }
    }
    /// <summary>
    /// Normal passes the character through unhandled, Insertion commits the selection with it, and
    /// BeforeStart shifts the whole range by one; any other value throws.
    /// </summary>
    public override bool ProcessCharKey(char chr) {
        CharInfo keyActions = source.ProcessKey(chr);
        switch (keyActions) {
            case CharInfo.Normal:
                return base.ProcessCharKey(chr);
            case CharInfo.Insertion:
                return this.InsertSelectedItem(chr);
            case CharInfo.BeforeStart:
                initialCursorPosition++;
                finalCursorPosition++;
                return base.ProcessCharKey(chr);
            default:
                throw new InvalidOperationException(StringDecoder.Lookup(1450704877));
        }
    }
    /// <summary>
    /// Only edits at offsets inside the range resize it, by inserted length minus removed length:
    /// an end of 20 with "x" inserted at 19 becomes 21.
    /// </summary>
    private void TheDocumentChangedHandler(object sender, ChangeArgs e) {
        if (e.GetOffset() < initialCursorPosition || e.GetOffset() > finalCursorPosition) return;
        if (!String.IsNullOrEmpty(e.GetInsertedText())) {
            finalCursorPosition += e.GetInsertedText().Length;
        }
        if (e.GetRemovedLength() > 0) {
            finalCursorPosition -= e.GetRemovedLength();
        }
    }
    public bool IsKeepOpen() {
        return keepOpen;
    }
    public void SetKeepOpen(bool value) {
        keepOpen = value;
    }
    /// <summary>
    /// At the range start, the popup closes only in keep-open mode; outside the range it closes.
    /// Otherwise the text from start to caret, e.g. two characters for start 18 and caret 20, goes
    /// to SelectItemWithStart.
    /// </summary>
    protected override void HandleCaretMoved(object sender, EventArgs e) {
        int position = host.GetEditorPanel().GetController().Offset();
        if (position == initialCursorPosition) {
            if (this.IsKeepOpen()) {
                Close();
            }
            return;
        }
        if (position < initialCursorPosition || position > finalCursorPosition) {
            Close();
            return;
        }
        list.SelectItemWithStart(host.GetDocument().GetText(initialCursorPosition, position - initialCursorPosition));
    }
    /// <summary>
    /// Navigation keys are consumed. Tab and Enter commit with that character, and anything else
    /// goes to the base, where Escape closes.
    /// </summary>
    protected override bool ProcessKeys(Keys keyData) {
        if (!Visible) return false;
        switch (keyData) {
            case Keys.Home:
                list.SelectIndex(0);
                return true;
            case Keys.End:
                list.SelectIndex(options.Length - 1);
                return true;
            case Keys.Next:
                list.PageDown();
                return true;
            case Keys.Prior:
                list.PageUp();
                return true;
            case Keys.Down:
                list.SelectNextItem();
                return true;
            case Keys.Up:
                list.SelectPreviousItem();
                return true;
            case Keys.Tab:
                this.InsertSelectedItem('\t');
                return true;
            case Keys.Enter:
                this.InsertSelectedItem('\n');
                return true;
            default:
                return base.ProcessKeys(keyData);
        }
    }
    void TheDoubleClickHandler(object sender, EventArgs e) {
        this.InsertSelectedItem('\0');
    }
    void TheListClickHandler(object sender, EventArgs e) {
        this.host.GetEditorPanel().GetView().Focus();
    }
    /// <summary>
    /// Disposes the owned list and description window and nulls them, so a repeated call skips
    /// them.
    /// </summary>
    protected override void Dispose(bool disposing) {
        if (disposing) {
            document.UnsubscribeStatus(new NetworkEventHandler(this.TheDocumentChangedHandler));
            if (this.list != null) {
                list.Dispose();
                this.list = null;
            }
            if (this.descriptionWindow != null) {
                descriptionWindow.Dispose();
                this.descriptionWindow = null;
            }
        }
        base.Dispose(disposing);
    }
    /// <summary>
    /// Height covers at most ten rows: item height 16 with four options gives 160 by 64. The width
    /// is ten item heights unless minimumWidth is false.
    /// </summary>
    private Size GetListSize() {
        int height = this.list.GetItemHeight() * Math.Min(10, options.Length);
        int width = this.list.GetItemHeight() * 10;
        if (!this.minimumWidth) {
            width = this.ComputeWidth(width, height);
        }
        return new Size(width, height);
    }
    /// <summary>
    /// Takes the widest measured option, never below the given width. It adds 16 when the items are
    /// taller than the visible height, e.g. twelve 16-pixel rows (192) against 160.
    /// </summary>
    private int ComputeWidth(int width, int height) {
        int i;
        float maxX = width;
        using (Graphics g = list.CreateGraphics()) {
            for (i = 0; i < options.Length; i++) {
                SizeF size = g.MeasureString(options[i].Text.ToString(), list.Font);
                float measure = size.Width;
                if (measure > maxX) {
                    maxX = measure;
                }
            }
        }
        if ((float)(list.GetItemHeight() * options.Length) > (float)height) {
            maxX += 16;
        }
        return (int)maxX;
    }
}
