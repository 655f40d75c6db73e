using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraRichEdit;
using DevExpress.XtraRichEdit.Commands;

using global::ObmeNex.Views.Core;

[ExtensionsGroupName("Rich Text Format Documents"), SupportedExtensions(new string[]
{
	"RTF"
})]
internal class RtfViewer : Viewer
{
	protected bool PlainTextMode;
	private System.ComponentModel.IContainer components;
	private DocumentSearchbar searchBar;
	public RichEditForm View;
	protected SaveFileDialog SaveDialog;
	protected System.Drawing.Printing.PrintDocument Printer;
	protected PrintPreviewDialog PreviewDialog;
	protected PrintDialog PrintChooser;

	public RtfViewer()
	{
		InitializeComponent();
	}

	public bool WordWrap() 
	{
		return this.View.IsFormattingBarVisible();
	}

	public void WordWrap(bool visible) 
	{
		this.View.SetFormattingBarVisible(visible);
	}

	public override void Open(string path) 
	{
		this.OpenFilePath = path;
		this.View.Editor.BeginUpdate();
		string extension = Path.GetExtension(path).ToLower();
		if (extension == StringDecoder.Lookup(1450644086))
		{
			this.View.Editor.LoadDocument(path, DocumentFormat.OpenXml);
		}
		else if (extension == StringDecoder.Lookup(1450644034))
		{
			this.View.Editor.LoadDocument(path, DocumentFormat.Doc);
		}
		else if (PlainTextMode)
		{
			this.View.Editor.LoadDocument(path, DocumentFormat.PlainText);
		}
		else
		{
			this.View.Editor.LoadDocument(path);
		}
		this.View.Editor.EndUpdate();
	}

	public override void Copy() 
	{
		
		base.Copy();
		View.Editor.Copy();
	}

	public override void Paste() 
	{
		
		base.Paste();
		View.Editor.Paste();
	}

	public override void Print() 
	{
		this.View.Editor.ShowPrintDialog();
	}

	public override void PrintPreview() 
	{
		
		base.PrintPreview();
		View.Editor.ShowPrintPreview();
	}

	public override void PrintNow() 
	{
		this.View.Editor.Print();
	}

	public override void Find() 
	{
		
		base.Find();
		View.Editor.ShowSearchForm();
	}

	public override void FindNext() 
	{
		base.FindNext();
		FindNextCommand findNextCommand = new FindNextCommand(View.Editor);
		if (findNextCommand.CanExecute())
		{
			findNextCommand.Execute();
		}
	}

	public override bool SupportsPrint 
	{
		get 
		{
			
			return true;
		}
	}

	public override bool SupportsQuickPrint 
	{
		get 
		{
			
			return true;
		}
	}

	public override bool SupportsPrintPreview 
	{
		get 
		{
			
			return true;
		}
	}

	public override bool SupportsCopy 
	{
		get 
		{
			
			return true;
		}
	}

	public override bool SupportsPaste 
	{
		get 
		{
			
			return true;
		}
	}

	public override bool SupportsFind 
	{
		get 
		{
			
			return true;
		}
	}

	public override bool SupportsFindNext 
	{
		get 
		{
			
			return true;
		}
	}

	public override bool SupportsPaging 
	{
		get 
		{
			
			return false;
		}
	}

	public override bool SupportsSaveAs 
	{
		get 
		{
			
			return true;
		}
	}

	public override bool SupportsSave 
	{
		get 
		{
			
			return true;
		}
	}

	protected void ExecuteCommand(Type commandType) 
	{
		RichEditCommand richEditCommand = (RichEditCommand)Activator.CreateInstance(commandType, new object[]
		{
			View.Editor
		});
		if (richEditCommand.CanExecute())
		{
			richEditCommand.Execute();
		}
	}

	public override void SaveAs() 
	{
		
		SaveDialog.FileName = Path.GetFileNameWithoutExtension(this.OpenFilePath);
		SaveDialog.Filter = FormatHelper.GetFilter(View.Editor.Options.DocumentSaveOptions.CurrentFormat);
		SaveDialog.FilterIndex = 0;
		if (SaveDialog.ShowDialog() == DialogResult.OK)
		{
			View.Editor.SaveDocument(SaveDialog.FileName, FormatHelper.GetFormatFromPath(SaveDialog.FileName));
		}
	}

	public override void Save() 
	{
		
		this.ExecuteCommand(typeof(SaveDocumentCommand));
	}

	public override void ZoomIn() 
	{
		
		this.ExecuteCommand(typeof(ZoomInCommand));
	}

	public override void ZoomOut() 
	{
		
		this.ExecuteCommand(typeof(ZoomOutCommand));
	}

	public override void ZoomReset() 
	{
		
		base.ZoomReset();
		View.Editor.ActiveView.ZoomFactor = 1f;
	}

	public override bool SupportsZoom 
	{
		get 
		{
			
			return true;
		}
	}

	public void OnDocumentChanged(object sender, EventArgs e) 
	{
	}

	public void OnSearchRequested(object sender, EventArgs e) 
	{
		
		this.FindNext();
	}

	private void OnPopupMenuShowing(object sender, PopupMenuShowingEventArgs e) 
	{
		
		e.Menu.Items.Clear();
	}

	protected override void Dispose(bool disposing) 
	{
		if (disposing && this.components != null)
		{
			this.components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent() 
	{
		System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(RtfViewer));
		searchBar = new DocumentSearchbar();
		Printer = new System.Drawing.Printing.PrintDocument();
		PreviewDialog = new PrintPreviewDialog();
		PrintChooser = new PrintDialog();
		SaveDialog = new SaveFileDialog();
		View = new RichEditForm();
		SuspendLayout();
		searchBar.Collapsed = true;
		searchBar.Dock = DockStyle.Bottom;
		searchBar.Location = new System.Drawing.Point(0, 627);
		searchBar.Name = StringDecoder.Lookup(1450644045);
		searchBar.Size = new System.Drawing.Size(958, 0);
		searchBar.TabIndex = 2;
		searchBar.SearchRequested += new DocumentSearchbar.SearchRequestedEventHandler(OnSearchRequested);
		PreviewDialog.AutoScrollMargin = new System.Drawing.Size(0, 0);
		PreviewDialog.AutoScrollMinSize = new System.Drawing.Size(0, 0);
		PreviewDialog.ClientSize = new System.Drawing.Size(400, 300);
		PreviewDialog.Document = Printer;
		PreviewDialog.Enabled = true;
		PreviewDialog.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject(StringDecoder.Lookup(1450644300))));
		PreviewDialog.Name = StringDecoder.Lookup(1450644267);
		PreviewDialog.Visible = false;
		PrintChooser.Document = Printer;
		PrintChooser.UseEXDialog = true;
		View.Dock = DockStyle.Fill;
		View.Location = new System.Drawing.Point(0, 0);
		View.Name = StringDecoder.Lookup(1450644006);
		View.Size = new System.Drawing.Size(958, 627);
		View.TabIndex = 4;
		base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
		base.Controls.Add(View);
		base.Controls.Add(searchBar);
		base.Name = StringDecoder.Lookup(1450644029);
		ResumeLayout(false);
	}
}

[SupportedExtensions(new string[] { "TXT", "BAT", "CFG", "LOG", "INI", "REG" }), ExtensionsGroupName("Text files")]
internal sealed class TextViewer : RtfViewer
{
	private System.ComponentModel.Container components = null;

	public TextViewer()
	{
		InitializeComponent();
	}

	public override void Open(string path)
	{
		PlainTextMode = true;
		base.Open(path);
	}

	[DebuggerNonUserCode]
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
	}
}
