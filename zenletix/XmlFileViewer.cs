/*
 * Opens XML and RESX files in the code editor with XML highlighting, which is applied before the
 * file's text is loaded.
 */
using ObmeNex.Views.Core;

/// <summary>
/// Code viewer preset for XML based files.
/// </summary>
[SupportedExtensions("XML", "RESX")]
[ExtensionsGroupName("XML files")]
internal class XmlFileViewer : CodeFileViewer
{
	private System.ComponentModel.Container components;

	public override void Open(string Path)
	{
		// The path is recorded and the highlighting is selected before loading, all inside one
		// BeginUpdate and EndUpdate pair.
		OpenFilePath = Path;
		CodeEditor.BeginUpdate();
		CodeEditor.SetHighlighting("SYNTAX_NAME_XML");
		CodeEditor.LoadFile(Path, false, true);
		CodeEditor.EndUpdate();
	}

	public override void Print()
	{
		base.Print();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.SuspendLayout();
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.Name = "VIEWER_NAME";
		this.ResumeLayout(false);
	}
}
