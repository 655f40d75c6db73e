/*
 * Displays a file's bytes in a hex editor control with a string column beside the hex, and
 * connects the viewer's open, close, copy and find-next commands to that control. Open gives the
 * control a byte source built on the file path. Close disposes that source and detaches it, so
 * each Open is expected to be followed by Close. FindNext searches for the bytes held in
 * searchBytes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObmeNex.Views.Core;

/// <summary>
/// Shows any file as a read-only hex dump.
/// </summary>
[ExtensionsGroupName("Binary files")]
internal class BinaryFileViewer : Viewer
{
	private System.ComponentModel.IContainer components;
	private HexEditorControl hexBox;
	private byte[] searchBytes = new byte[0];

	public BinaryFileViewer()
	{
		InitializeComponent();
		hexBox.StringViewVisible = true;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	#region Windows Forms Designer generated code
	private void InitializeComponent()
	{
		this.hexBox = new HexEditorControl();
		this.SuspendLayout();
		// 
		// hexBox
		// 
		this.hexBox.AllowDrop = true;
		this.hexBox.BuiltInContextMenu.CopyMenuItemText = "MENU_COPY";
		this.hexBox.BuiltInContextMenu.CutMenuItemText = "MENU_CUT";
		this.hexBox.BuiltInContextMenu.PasteMenuItemText = "MENU_PASTE";
		this.hexBox.BuiltInContextMenu.SelectAllMenuItemText = "MENU_SELECT_ALL";
		this.hexBox.Dock = System.Windows.Forms.DockStyle.Fill;
		this.hexBox.Font = new System.Drawing.Font("FONT_NAME", 9F);
		this.hexBox.ForeColor = System.Drawing.Color.Black;
		this.hexBox.HexCasing = HexCaseMode.Upper;
		this.hexBox.InfoForeColor = System.Drawing.Color.Gray;
		this.hexBox.LineInfoVisible = true;
		this.hexBox.Location = new System.Drawing.Point(0, 0);
		this.hexBox.Name = "HEX_BOX_NAME";
		this.hexBox.ShadowSelectionColor = System.Drawing.Color.FromArgb(100, 60, 188, 255);
		this.hexBox.Size = new System.Drawing.Size(958, 627);
		this.hexBox.StringViewVisible = true;
		this.hexBox.TabIndex = 9;
		this.hexBox.UseFixedBytesPerLine = true;
		this.hexBox.VScrollBarVisible = true;
		// 
		// BinaryFileViewer
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.Controls.Add(this.hexBox);
		this.Name = "VIEWER_NAME";
		this.ResumeLayout(false);
	}
	#endregion

	public override void Open(string Path)
	{
		base.Open(Path);
		FileByteSource source = new FileByteSource(Path, true);
		hexBox.ByteSource = source;
	}

	public override void Close()
	{
		if (hexBox.ByteSource != null)
		{
			// The source is disposed only if it implements IDisposable, but it is detached either
			// way so the control stops reading from it.
			IDisposable disposable = hexBox.ByteSource as IDisposable;
			if (disposable != null)
			{
				disposable.Dispose();
			}
			hexBox.ByteSource = null;
		}
	}

	public override void Copy()
	{
		base.Copy();
		if (hexBox.CanCopy())
		{
			hexBox.Copy();
		}
	}

	public override bool SupportsCopy
	{
		get { return true; }
	}

	public override bool SupportsFind
	{
		get { return false; }
	}

	public override bool SupportsFindNext
	{
		get { return false; }
	}

	public override void Find()
	{
	}

	public override void FindNext()
	{
		if (searchBytes.Length == 0)
		{
			Find();
			return;
		}
		// The search starts just past the current selection. For example, a selection starting at
		// 10 with length 4 makes the search begin at offset 14.
		long result = hexBox.Find(searchBytes, hexBox.SelectionStart + hexBox.SelectionLength);
		if (result == -1)
		{
			XtraMessageBox.Show("MESSAGE_NOT_FOUND", "MESSAGE_CAPTION", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			return;
		}
		// A result of -2 ends the call without a message and without a focus change.
		if (result == -2)
		{
			return;
		}
		// Gives the control focus only after a result other than -1 or -2.
		if (!hexBox.Focused)
		{
			hexBox.Focus();
		}
	}
}
