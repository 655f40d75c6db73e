/*
 * Hosts an editing view with a vertical and a horizontal scroll bar and an optional ruler, lays
 * them out on resize, and keeps scroll ranges and caret in step with the document. Document events
 * arrive through the host's document. While the host reports an update in progress, scroll range
 * work and caret anchoring are deferred through rangesPending and pendingAnchor, then replayed in
 * OnUpdateEnded. Scroll bar value changes set the view's scroll offset, and the caret-following
 * methods move the bars to bring a row and column into view. The context-menu message is passed on
 * to registered mouse listeners.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

[System.ComponentModel.ToolboxItem(false)]
sealed class EditorPanel: Panel
{   
	public EditorPanel(EditorHost host)
	{
		this.host = host;
		// The view receives both the host and this panel; the helpers below read its layout,
		// controller and change tracker.
		this.view = new EditContext(host, this);
		this.Controls.Add(this.view); 
		this.verticalScrollBar.ValueChanged += OnVerticalScroll;
		this.Controls.Add(this.verticalScrollBar);
		this.horizontalScrollBar.ValueChanged += this.OnHorizontalScroll;
		this.Controls.Add(this.horizontalScrollBar); 

		this.ResizeRedraw = true;

		// Subscriptions go through the host's document, so host must already be set; Dispose
		// removes the same four handlers.
		this.GetLineIndex().SubscribeEvent(new EventHandler(this.OnDocumentUpdated));
		this.GetLineIndex().SubscribeStatus(new NetworkEventHandler(this.OnTextChanged));
		this.GetLineIndex().SubscribeLookup(new EventHandler(this.OnUpdateEnded)); 
		this.GetLineIndex().GetGrid().AddChanged(new EventHandler(this.OnSpansChanged));
	}

    public EditContext GetView()
    {
        return this.view;
    }

	public ChangeTracker GetCaretState()
	{
		return this.view.GetChangeTracker();
	}
	
	public EditorController GetController()
	{
		return this.view.GetController();
	}  

	public IDocument GetLineIndex()
	{
		// Returns null once Dispose has cleared host.
		return ((host != null) ? host.GetDocument() : null);
	}  

	public IEditorOptions GetViewOptions()
	{
		return ((host != null) ? host.GetOptions() : null);
	}  
	
	public VScrollBar GetVerticalScrollBar()
	{
		return this.verticalScrollBar; 
	}
	
	public HScrollBar GetHorizontalScrollBar()
	{
		return this.horizontalScrollBar; 
	}
	    
	public bool IsScrollEnabled()
	{
		return this.scrollEnabled; 
	}

	public void SetScrollEnabled(bool enabled)
	{
		this.scrollEnabled = enabled;
	}

	protected override void Dispose(bool disposing)
	{
	    if (disposing)
	    {
		    if (!this.disposed)
		    {    
			    this.disposed = true;

			    // Fresh delegates for the same instance method compare equal, so these removals
			    // match the constructor's subscriptions. They run before host is cleared because
			    // GetLineIndex reads host.
			    this.GetLineIndex().UnsubscribeEvent(new EventHandler(this.OnDocumentUpdated));
			    this.GetLineIndex().UnsubscribeStatus(new NetworkEventHandler(this.OnTextChanged));
			    this.GetLineIndex().UnsubscribeLookup(new EventHandler(this.OnUpdateEnded));
			    this.GetLineIndex().GetGrid().RemoveChanged(new EventHandler(this.OnSpansChanged));

			    this.host = null;

			    if (this.verticalScrollBar != null)
			    {
				    this.verticalScrollBar.Dispose();
				    this.verticalScrollBar = null;
			    }

			    if (this.horizontalScrollBar != null)
			    {
				    this.horizontalScrollBar.Dispose();
				    this.horizontalScrollBar = null;
			    }

			    if (this.ruler != null)
			    {
				    this.ruler.Dispose();
				    this.ruler = null;
			    }

		    }
	    }

		base.Dispose(disposing);
	}
  
    /// <summary>A region was folded or unfolded: the caret, the rows and the scroll ranges follow.</summary>
    private void OnSpansChanged(object sender, EventArgs e)
    {
        this.GetController().UpdateCaretPosition();
        this.view.Invalidate();
        this.UpdateScrollRanges();
    }

    private void OnDocumentUpdated(object sender, EventArgs e)
    {
        this.GetController().UpdateCaretPosition();
    }

	protected override void OnResize(EventArgs eventargs)
	{
		base.OnResize(eventargs); 
		this.LayoutChildren();
	}
			
	public void LayoutChildren()
	{            
		int topBackdrop = 0;
		int bdheight = 0; 

		if (this.ruler != null)
		{			
			// The ruler is one text line tall and as wide as the view. Its bottom becomes the
			// view's top, and its height is taken off the view's height.
			this.ruler.Bounds = new Rectangle(0, 0, (this.Width - SystemInformation.HorizontalScrollBarArrowWidth), this.view.GetLayout().GetLineHeight());
			 
			topBackdrop = this.ruler.Bounds.Bottom;
			bdheight = this.ruler.Bounds.Height;   
		}

		// Bar thickness comes from the system arrow sizes: the arrow width for the vertical bar
		// and the arrow height for the horizontal one.
		this.view.Bounds = new Rectangle(0, topBackdrop,
			this.Width - SystemInformation.HorizontalScrollBarArrowWidth,
			this.Height - SystemInformation.VerticalScrollBarArrowHeight - bdheight);

		// Must run after the view's bounds are set, because the bars are placed against the view's
		// right and bottom edges.
		this.PositionScrollBars();
	}

    public void PositionScrollBars()
    {
        Rectangle rect = this.view.Bounds;
        // The vertical bar starts at the top of the panel, so it runs beside the ruler as well as
        // the view, down to the horizontal bar.
        this.verticalScrollBar.Bounds = new Rectangle(rect.Right, 0, SystemInformation.HorizontalScrollBarArrowWidth, this.Height - SystemInformation.VerticalScrollBarArrowHeight); 
        this.horizontalScrollBar.Bounds = new Rectangle(0, rect.Bottom, this.Width - SystemInformation.HorizontalScrollBarArrowWidth, SystemInformation.VerticalScrollBarArrowHeight);
    }

    private void OnTextChanged(object sender, ChangeArgs e)
    {
        // During a host update the width cache and ranges are left alone; rangesPending makes
        // OnUpdateEnded do this work once the update ends.
        if (!this.host.IsUpdating())
        {
            this.ResetLineWidths();
            this.UpdateScrollRanges();
        }
        else
        { 
            this.rangesPending = true;
        }
    }

	private void OnUpdateEnded(object sender, EventArgs e)
	{
		// Acts only when no update is still running. The caret is updated first, then any deferred
		// anchor, then any deferred range work.
		if (!this.host.IsUpdating())
		{
			this.GetController().UpdateCaretPosition();
					
			// pendingAnchor holds the column in X and the row in Y, so it is passed back as row,
			// column.
			if (!this.pendingAnchor.IsEmpty)
			{
				this.SetMouseAnchor(this.pendingAnchor.Y, this.pendingAnchor.X);
			}                 

			if (this.rangesPending)
			{
				this.ResetLineWidths();
				this.UpdateScrollRanges();
			}  
		}
	}

	private void ResetLineWidths()
	{         
		// A cache shorter than the line count plus 200 is dropped, and UpdateScrollRanges then
		// allocates a new one. A long enough cache is zeroed, which marks every line as
		// unmeasured.
		if (this.lineWidths != null)
		{ 
			if (this.lineWidths.Length < this.GetLineIndex().GetLineCount() + 200)
			{ 
				this.lineWidths = null;
			}
			else
			{
				Array.Clear(this.lineWidths, 0, this.lineWidths.Length); 
			}
		}
	}
	    
	public void UpdateScrollRanges()
	{
		// Clearing the flag here means a direct call also satisfies a deferred request.
		this.rangesPending = false;

		// Update vertical scroll

		this.verticalScrollBar.Minimum = 0;
		this.verticalScrollBar.Maximum = this.view.GetScrollHeight();

		// Update horizontal scroll

		int maxWidth = 0;
		int first = this.view.GetLayout().GetFirstLine();
		// last is the document line just past the visible rows, clamped to the final line. For an
		// empty document it becomes -1 and the loop does not run.
		int last = this.GetLineIndex().FromVisibleLine(this.view.GetLayout().GetTopLine() + this.view.GetLayout().GetVisibleLines());

		if (last >= this.GetLineIndex().GetLineCount())
		{
			last = this.GetLineIndex().GetLineCount() - 1;
        }
    
		// The cache is sized 100 entries past last, so nearby lines fit without another
		// allocation.
		if ((this.lineWidths == null) || (this.lineWidths.Length <= last))
		{
			this.lineWidths = new int[last + 100];
		}
    
		for (int i = first; i <= last; i++)
		{
			LineInfo line = this.GetLineIndex().GetLine(i);
			
		    // Lines for which the grid does not report AllSpansFlagged are skipped and add nothing
		    // to the width.
		    if (!this.GetLineIndex().GetGrid().AllSpansFlagged(i)) continue;

			if (this.lineWidths[i] > 0)
			{
				maxWidth = Math.Max(maxWidth, this.lineWidths[i]);
				continue;
			}

			int width = this.view.GetLayout().GetTextX(line, line.GetLength());
			
			// Stored as at least 1 so a zero-width line counts as measured; maxWidth still uses
			// the raw width.
			this.lineWidths[i] = Math.Max(1, width);
		    maxWidth = Math.Max(maxWidth, width);
		}
    
		this.horizontalScrollBar.Minimum = 0;
		// Only lines in view are measured, so the horizontal range follows their widths. For
		// example, a widest line of 500 and a visible width of 400 give a maximum of 520.
		this.horizontalScrollBar.Maximum = Math.Max(maxWidth + 20, this.view.GetLayout().GetVisibleWidth() - 1);
		this.verticalScrollBar.LargeChange = Math.Max(0, this.view.GetLayout().GetTextArea().Height);
		this.verticalScrollBar.SmallChange = Math.Max(0, this.view.GetLayout().GetLineHeight());
		this.horizontalScrollBar.LargeChange = Math.Max(0, this.view.GetLayout().GetVisibleWidth() - 1);
		this.horizontalScrollBar.SmallChange = Math.Max(0, this.view.GetLayout().GetCharWidth());
	}

	public void RefreshOverlay()
	{
	    this.view.ApplyOptions();

		if (this.view.GetOptions().IsRulerVisible())
		{
			if (this.ruler == null)
			{
				this.ruler = new RulerControl(view);
				this.Controls.Add(this.ruler);
				// Adding or removing the ruler changes the view's top and height, so the children
				// are laid out again.
				this.LayoutChildren();
			}
			else
			{
				this.ruler.Invalidate();
			}  
		}
		else if (this.ruler != null)
		{
			this.Controls.Remove(this.ruler);
			this.ruler.Dispose();
			this.ruler = null; 
			this.LayoutChildren();
		}

		this.UpdateScrollRanges(); 
	}
	
	private void OnVerticalScroll(object sender, EventArgs e)
	{
		this.view.SetScrollOffset(new Point(this.view.GetScrollOffset().X, this.verticalScrollBar.Value));
		this.view.Invalidate();

		// Ranges are recomputed on every vertical move because the set of visible lines, and so
		// the widest measured line, changes.
		this.UpdateScrollRanges(); 
    }

	private void OnHorizontalScroll(object sender, EventArgs e)
	{
		this.view.SetScrollOffset(new Point(this.horizontalScrollBar.Value, this.view.GetScrollOffset().Y));
		this.view.Invalidate(); 
    }

	public void HandleWheelDelta(MouseEventArgs e)
	{
		int delta = wheelAccumulator.ComputeWheelLines(e);

        if (delta == 0)
        {
            return;
        }

        // With Control held and zoom enabled, each step changes the host font by one point
        // whatever the size of delta. The font never goes below 6 points, and its name is kept.
        if ((ModifierKeys & Keys.Control) != 0 && this.GetViewOptions().IsCtrlWheelZoomEnabled())
        {       
            if (delta > 0)
            {
                this.host.Font = new Font(this.host.Font.Name, this.host.Font.Size + 1);
            }
            else
            {
                this.host.Font = new Font(this.host.Font.Name, Math.Max(6, this.host.Font.Size - 1));
            }  
		}
		else
		{
			if (this.GetViewOptions().IsWheelInverted())
			{
				delta = 0 - delta;
			}

			// Each line of delta moves the bar by SmallChange, clamped to Maximum - LargeChange +
			// 1. For example, Value 690, SmallChange 16, delta 2, Maximum 1000 and LargeChange 300
			// give 722, which is clamped to 701.
			int newVal = this.verticalScrollBar.Value + (this.verticalScrollBar.SmallChange * delta);
			this.verticalScrollBar.Value = Math.Max(this.verticalScrollBar.Minimum, Math.Min(this.verticalScrollBar.Maximum - this.verticalScrollBar.LargeChange + 1, newVal));
		}
    }

	protected override void OnMouseWheel(MouseEventArgs e)
	{
		base.OnMouseWheel(e);

		// While SetScrollEnabled(false) is in effect the wheel does not scroll, though base
		// handling still runs.
		if (this.IsScrollEnabled())
		{
			this.HandleWheelDelta(e); 
		}
	}

	public void SyncSelection()
	{       
		this.SetMouseAnchor(this.view.GetController().GetRow(), this.view.GetController().GetColumn()); 
	}
	
	public void SetMouseAnchor(int i, int j)
    {
        // During a host update the target is only stored; OnUpdateEnded replays it.
        if (this.host.IsUpdating())
        {	
			this.pendingAnchor = new Point(j, i); 
        }
        else
        { 
            this.pendingAnchor = Point.Empty;
            // ScrollToLine handles the vertical part; the rest brings column j into view
            // horizontally.
            this.ScrollToLine(i);

            int minSel = this.horizontalScrollBar.Value - this.horizontalScrollBar.Minimum;
            int maxSel = minSel + this.view.GetLayout().GetVisibleWidth();
            int xpos = this.view.GetLayout().GetTextX(i, j);

            if (this.view.GetLayout().GetVisibleWidth() < 0)
			{ 
                this.horizontalScrollBar.Value = 0;         
			}
            else if (xpos < minSel)
            {   
				// A position left of the view is placed margin pixels inside the left edge. One to
				// the right is placed margin pixels inside the right edge: visible width 400,
				// value 0 and xpos 500 give 103.
				this.horizontalScrollBar.Value = Math.Max(0, xpos - this.margin);
			}
            else if (xpos > maxSel)
            {   
				this.horizontalScrollBar.Value = Math.Max(0, Math.Min(this.horizontalScrollBar.Maximum, xpos - this.view.GetLayout().GetVisibleWidth() + this.margin));
			}    
        }
    }

	public void ScrollToLine(int lineNumber)
	{
		// The line is clamped to the document and converted to a visible-row index before being
		// compared with the layout's rows.
		lineNumber = Math.Max(0, Math.Min(this.GetLineIndex().GetLineCount() - 1, lineNumber));
		lineNumber = this.GetLineIndex().GetVisibleLine(lineNumber);

		int firstLine = this.view.GetLayout().GetTopLine();

		// A partly scrolled-off top row does not count as the first visible row.
		if (this.view.GetLayout().GetTopLineOffset() > 0)
		{
			firstLine++;
		}

		if (lineNumber - this.margin + 3 < firstLine)
		{
			this.verticalScrollBar.Value = Math.Max(0, Math.Min(this.verticalScrollBar.Maximum, (lineNumber - this.margin + 3) * this.view.GetLayout().GetLineHeight())); 
			// Called directly so the offset and ranges update even if the value was unchanged and
			// ValueChanged did not fire.
			this.OnVerticalScroll(this, EventArgs.Empty);
		}
		else
		{
			int lastLine = firstLine + this.view.GetLayout().GetVisibleLines(); 	
		
			if (lineNumber + margin - 1 > lastLine)
			{
			    if (this.view.GetLayout().GetVisibleLines() == 1)
			    {
					this.verticalScrollBar.Value = Math.Max(0, Math.Min(this.verticalScrollBar.Maximum, (lineNumber - this.margin - 1) * this.view.GetLayout().GetLineHeight()));
			    }
			    else
			    {
					this.verticalScrollBar.Value = Math.Min(this.verticalScrollBar.Maximum, (lineNumber - this.view.GetLayout().GetVisibleLines() + this.margin - 1) * this.view.GetLayout().GetLineHeight());
			    }

				this.OnVerticalScroll(this, EventArgs.Empty);
			}
		}
	}

	public void EnsureLineVisible(int lineNumber, int maxDistance)
	{
		lineNumber = Math.Max(0, Math.Min(this.GetLineIndex().GetLineCount() - 1, lineNumber));
        lineNumber = this.GetLineIndex().GetVisibleLine(lineNumber);

		lineNumber = lineNumber - this.view.GetLayout().GetVisibleLines() / 2;

		int firstLine = this.view.GetLayout().GetTopLine();

		if (this.view.GetLayout().GetTopLineOffset() > 0)
		{
			firstLine++;
		}  
			        
		if (Math.Abs(firstLine - lineNumber) > maxDistance)
		{
			this.verticalScrollBar.Value = Math.Max(0, Math.Min(this.verticalScrollBar.Maximum, (lineNumber - this.margin + 3) * this.view.GetLayout().GetLineHeight()));
			this.OnVerticalScroll(this, EventArgs.Empty);
		}
	}

    public void ScrollToIndentColumn(int lineNumber)
    { 
        // Only the upper bound is clamped. The column is the number of leading whitespace
        // characters, so four spaces before the text give column 4.
        lineNumber = Math.Min(lineNumber, this.GetLineIndex().GetLineCount() - 1);
        LineInfo line = this.GetLineIndex().GetLine(lineNumber);
        string txt = this.GetLineIndex().Register(line);

        int indent = txt.Length - txt.TrimStart().Length;

        this.MoveCaretTo(lineNumber, indent);
        return;
    }   
            
    public void MoveCaretTo(int line, int column)
    {
        this.view.Focus(); 
        // The tracker is reset before the move. After the view scrolls to the caret, SyncSelection
        // also brings the caret's row and column into view through the scroll bars.
        this.view.GetChangeTracker().Reset();  

        // TextPosition takes the column before the line.
        this.view.GetController().SetPosition(new TextPosition(column, line)); 

        this.view.ScrollToCaret();
        this.SyncSelection(); 
    } 

	private MouseEventHandler mouseListeners;  

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void AddMouseListener(MouseEventHandler value)
	{
		this.mouseListeners += value;
	}

	[MethodImpl(MethodImplOptions.Synchronized)]
	public void RemoveMouseListener(MouseEventHandler value)
	{
		this.mouseListeners -= value;
	}

	protected override void WndProc(ref Message m)
	{
        // 0x7b is WM_CONTEXTMENU. Its LParam holds the signed screen x in the low 16 bits and y in
        // the high 16 bits.
        if (m.Msg == 0x7b)
        {
            unchecked
            {
                if (this.mouseListeners != null)
                {
                    IntPtr lp = m.LParam;
                    long llp = lp.ToInt64();
                    int xpos = (short)(llp & 0xffff);
                    int ypos = (short)((llp & 0xffff0000) >> 16);

                    // Both values are -1 when the menu was requested from the keyboard, so
                    // listeners get a point one line below the caret with no button. Otherwise the
                    // screen point is converted to client coordinates and reported as a right
                    // click.
                    if ((xpos == -1) && (ypos == -1))
                    {
                        Point pt = this.GetController().ComputeCaretPoint();
                        this.mouseListeners(this, new MouseEventArgs(MouseButtons.None, 0, pt.X, pt.Y + this.view.GetLayout().GetLineHeight(), 0));
                    }
                    else
                    {
                        Point pt = this.PointToClient(new Point(xpos, ypos));
                        this.mouseListeners(this, new MouseEventArgs(MouseButtons.Right, 1, pt.X, pt.Y, 0));
                    }
                }
            }
        } 

        // The message still reaches the base handler after the listeners run.
        base.WndProc(ref m); 
    }
  
    protected override void OnEnter(EventArgs e)
    {
        // The caret is updated before base.OnEnter raises Enter.
        this.GetController().UpdateCaretPosition(); 

        base.OnEnter(e); 
    }

	private EditorHost host;
	private EditContext view;
    private MouseWheelAccumulator wheelAccumulator = new MouseWheelAccumulator();
    private bool disposed = false;
    private RulerControl ruler = null;
    private VScrollBar verticalScrollBar = new VScrollBar();
    private HScrollBar horizontalScrollBar = new HScrollBar();
    private bool scrollEnabled = true;
    /// <summary>
    /// Deferred anchor, with the column in X and the row in Y; Point.Empty means none.
    /// </summary>
    private Point pendingAnchor;
    /// <summary>
    /// Set when a text change arrived during a host update; OnUpdateEnded consumes it.
    /// </summary>
    private bool rangesPending = false;
    /// <summary>
    /// Cached pixel width per document line, where 0 means not measured.
    /// </summary>
    private int[] lineWidths = null;
    /// <summary>
    /// Pixel gap for horizontal scrolling and the row offset used in the vertical scroll formulas.
    /// </summary>
    private int margin = 3;
}
