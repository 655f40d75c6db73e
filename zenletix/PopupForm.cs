/*
 * Shows a caption in an owned, borderless popup with a drop shadow, painted on the system info
 * background. It appears without taking focus from its owner and hides when the caption is set to
 * null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
internal sealed class PopupForm : Form, IRefresher
{
	public bool CloseOnClick;
	private string caption = string.Empty;
	public string GetCaption()
	{
		return this.caption;
	}
	/// <summary>
	/// A null caption hides a visible popup. Any other value shows the popup if it is hidden and
	/// repaints it at once.
	/// </summary>
	public void SetCaption(string value)
	{
		this.caption = value;
		if (value == null && base.Visible)
		{
			base.Visible = false;
		}
		else
		{
			if (value != null)
			{
				bool visible = base.Visible;
				if (!visible)
				{
					this.ShowPopup();
				}
				base.Refresh();
			}
		}
	}
	protected override CreateParams CreateParams
	{
		get
		{
			CreateParams createParams = base.CreateParams;
			PopupFormBase.EnableDropShadow(createParams);
			return createParams;
		}
	}
	protected override bool ShowWithoutActivation
	{
		get
		{
			return true;
		}
	}
	public PopupForm(Form owner)
	{
		base.SetStyle(ControlStyles.Selectable, false);
		base.StartPosition = FormStartPosition.Manual;
		base.FormBorderStyle = FormBorderStyle.None;
		base.Owner = owner;
		base.ShowInTaskbar = false;
		base.Size = new Size(0, 0);
		// Creates the window handle now, before the first show.
		base.CreateHandle();
	}
	protected override void OnClick(EventArgs e)
	{
		base.OnClick(e);
		if (this.CloseOnClick)
		{
			base.Hide();
		}
	}
	public void ShowPopup()
	{
		base.Show();
	}
	/// <summary>
	/// Closes and disposes the form, so this instance cannot be shown again.
	/// </summary>
	public void ClearStatus()
	{
		this.Close();
		base.Dispose();
	}
	protected override void OnPaint(PaintEventArgs e)
	{
		if (this.caption != null && this.caption.Length > 0)
		{
			OverlayRenderer.DrawText(this, e.Graphics, this.Font, null, this.caption);
		}
	}
	protected override void OnPaintBackground(PaintEventArgs e)
	{
		e.Graphics.FillRectangle(SystemBrushes.Info, e.ClipRectangle);
	}
}
