using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

/// <summary>
/// A small popup shown beside the caret that steps through a stack of item lists.
/// </summary>
internal sealed class MenuPopup : PopupFormBase
{
	#region Fields

	/// <summary>
	/// Turns mouse wheel movement into whole steps
	/// </summary>
	private MouseWheelAccumulator wheelAccumulator = new MouseWheelAccumulator();

	private Stack<MenuPopup.PopupLevel> levels = new Stack<MenuPopup.PopupLevel>();

	#endregion

	/// <summary>
	/// This initializes the popup.
	/// </summary>
	/// <param name="activeForm">The main form on which the popup is displayed</param>
	/// <param name="host">The editor host the popup belongs to</param>
	public MenuPopup(Form activeForm, EditorHost host) : base(activeForm, host)
	{
		this.SetStyle(ControlStyles.UserPaint, true);
		this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
	}

	#region Methods: public

	/// <summary>
	/// This displays the popup, or redraws it when it is already shown.
	/// </summary>
	public void RefreshState()
	{
		// if the popup was just opened
		if (!this.Visible)
		{
			// if there is a list to show
			if (this.levels.Count > 0)
			{
				this.ShowPopup();
			}
		}
		else
		{
			this.Refresh();
		}
	}

	#endregion

	#region Methods: protected

	/// <summary>
	/// This manages the Up and Down keys.
	/// </summary>
	/// <param name="keyData">The key that was pressed</param>
	protected override bool ProcessKeys(Keys keyData)
	{
		// if this popup isn't visible
		if (!this.Visible)
		{
			// nothing to do
			return false;
		}

		// determine how to handle the key
		switch (keyData)
		{
			case Keys.Down:
			{
				// if there are items in the list
				if (this.GetCurrentItems() != null && this.GetCurrentItems().GetCount() > 0)
				{
					// focus moves down one
					this.SetSelectedIndex((this.GetSelectedIndex() + 1) % this.GetCurrentItems().GetCount());

					// update the view
					this.Refresh();
				}

				return true;
			}
			case Keys.Up:
			{
				// if there are items in the list
				if (this.GetCurrentItems() != null && this.GetCurrentItems().GetCount() > 0)
				{
					// focus moves up one
					this.SetSelectedIndex((this.GetSelectedIndex() + this.GetCurrentItems().GetCount() - 1) % this.GetCurrentItems().GetCount());

					// update the view
					this.Refresh();
				}

				return true;
			}
			default:
			{
				return base.ProcessKeys(keyData);
			}
		}
	}

	/// <summary>
	/// This keeps the popup beside the caret and drops the lists that are closed.
	/// </summary>
	protected override void HandleCaretMoved(object sender, EventArgs e)
	{
		// where the caret is
		TextPosition caret = this.host.GetEditorPanel().GetView().GetCaret().GetPosition();

		// the caret's horizontal position
		int x = this.host.GetEditorPanel().GetView().GetLayout().GetTextX(caret.GetLine(), caret.GetColumn());

		// the bottom of the caret's line as shown, less the scrolling
		int lineBottom = (this.host.GetEditorPanel().GetView().GetDocument().GetVisibleLine(caret.GetLine()) + 1) * this.host.GetEditorPanel().GetView().GetLayout().GetLineHeight();
		int y = lineBottom - this.host.GetEditorPanel().GetView().GetScrollOffset().Y;

		// room for one more line if the settings ask for it
		int gap = this.host.GetOptions().IsRulerVisible() ? this.host.GetEditorPanel().GetView().GetLayout().GetLineHeight() : 0;

		var position = this.host.GetEditorPanel().GetView().PointToScreen(new Point(x, y + gap));
		if (position.Y != this.Location.Y)
		{
			this.Location = position;
		}

		// close the lists that are done
		while (this.GetCurrentItems() != null && this.GetCurrentItems().IsClosed())
		{
			this.PopLevel();
		}
	}

	/// <summary>
	/// This handles mouse input.
	/// </summary>
	/// <param name="e">The mouse that was pressed</param>
	protected override void OnMouseDown(MouseEventArgs e)
	{
		// default
		base.OnMouseDown(e);

		// return focus to the editor
		this.host.GetEditorPanel().GetView().Focus();

		// if this is the previous item click
		if (PopupRenderer.PreviousButtonBounds.Contains(e.X, e.Y))
		{
			// move back one item
			this.SetSelectedIndex((this.GetSelectedIndex() + this.GetCurrentItems().GetCount() - 1) % this.GetCurrentItems().GetCount());
			this.Refresh();
		}

		// if this is the next item click
		if (PopupRenderer.NextButtonBounds.Contains(e.X, e.Y))
		{
			// move on to the next item
			this.SetSelectedIndex((this.GetSelectedIndex() + 1) % this.GetCurrentItems().GetCount());
			this.Refresh();
		}
	}

	/// <summary>
	/// This moves the highlight to another item as the mouse wheel is turned.
	/// </summary>
	/// <param name="e">The mouse that scrolled</param>
	public void HandleMouseWheel(MouseEventArgs e)
	{
		// if there is no current list
		if (this.GetCurrentItems() == null || this.GetCurrentItems().GetCount() <= 0)
		{
			// nothing to do
			return;
		}

		// determine how many notches to scroll
		var lines = this.wheelAccumulator.ComputeWheelLines(e);

		// the wheel may be set to run the other way
		if (this.host.GetOptions().IsWheelInverted())
		{
			lines = -lines;
		}

		// if the mouse scrolled down
		if (lines > 0)
		{
			this.SetSelectedIndex((this.GetSelectedIndex() + 1) % this.GetCurrentItems().GetCount());
		}
		else if (lines < 0)
		{
			this.SetSelectedIndex((this.GetSelectedIndex() + this.GetCurrentItems().GetCount() - 1) % this.GetCurrentItems().GetCount());
		}

		// update the view
		this.Refresh();
	}

	/// <summary>
	/// This displays the popup.
	/// </summary>
	/// <param name="e">The drawing context in which to draw</param>
	protected override void OnPaint(PaintEventArgs e)
	{
		// the position counter, shown only when there is more than one item
		string prev = null;

		// the text of the highlighted item
		string curr;

		// if there is a current list to display
		if (this.GetCurrentItems() != null && this.GetCurrentItems().GetCount() >= 1)
		{
			// if there is more than one item in the list
			if (this.GetCurrentItems().GetCount() > 1)
			{
				// get the position of the highlighted item
				prev = this.host.FormatCounter(this.GetSelectedIndex() + 1, this.GetCurrentItems().GetCount());
			}

			// get the text of the highlighted item
			curr = this.GetCurrentItems().GetText(this.GetSelectedIndex());
		}
		else
		{
			curr = StringDecoder.Lookup(1450704803);
		}

		// measure what is to be drawn
		this.size = PopupRenderer.Measure(this, e.Graphics, this.Font, prev, curr);

		// if the popup no longer fits
		if (this.size != this.Size)
		{
			// size and place the popup again
			this.PositionPopup();
		}
		else
		{
			PopupRenderer.Draw(this, e.Graphics, this.Font, prev, curr);
		}
	}

	/// <summary>
	/// This paints the background of the control.
	/// </summary>
	/// <param name="e">The drawing context to draw on</param>
	protected override void OnPaintBackground(PaintEventArgs e)
	{
		e.Graphics.FillRectangle(SystemBrushes.Info, e.ClipRectangle);
	}

	#endregion

	#region Methods: private

	/// <summary>
	/// This gets the index of the highlighted item in the current list.
	/// </summary>
	/// <returns>The zero-based index of the current item</returns>
	private int GetSelectedIndex()
	{
		return this.levels.Peek().Index;
	}

	/// <summary>
	/// This sets the highlighted item of the current list.
	/// </summary>
	/// <param name="index">The zero-based index of the item to select</param>
	private void SetSelectedIndex(int index)
	{
		this.levels.Peek().Index = index;
	}

	/// <summary>
	/// This gets the list being displayed.
	/// </summary>
	/// <returns>The current list, or null when there is none</returns>
	private IRecordWriter GetCurrentItems()
	{
		return this.levels.Count == 0 ? null : this.levels.Peek().Items;
	}

	/// <summary>
	/// This adds a new list to the top of the stack.
	/// </summary>
	/// <param name="items">The new list to add</param>
	/// <param name="text">The text the list is loaded for</param>
	public void PushLevel(IRecordWriter items, string text)
	{
		// default: load the list
		items.Load(text, this.host.GetEditorPanel().GetView());

		// if the list has items
		if (items.GetCount() > 0)
		{
			this.levels.Push(new MenuPopup.PopupLevel(items));
		}
	}

	/// <summary>
	/// This pops the top-most list off the stack.
	/// </summary>
	private void PopLevel()
	{
		this.levels.Pop();

		// if there are no lists left
		if (this.levels.Count == 0)
		{
			// dispose
			this.Close();
		}
		else
		{
			// redraw the layers
			this.Refresh();
		}
	}

	#endregion

	#region Class

	/// <summary>
	/// One list on the stack.
	/// </summary>
	private sealed class PopupLevel
	{
		/// <summary>
		/// This initializes a new list level.
		/// </summary>
		/// <param name="items">The list</param>
		public PopupLevel(IRecordWriter items)
		{
			Index = Math.Max(items.GetInitialIndex(), 0);
			Items = items;
		}

		/// <summary>
		/// This is the index of the currently highlighted item.
		/// </summary>
		public int Index;

		/// <summary>
		/// This is the list itself.
		/// </summary>
		public IRecordWriter Items;
	}

	#endregion
}
