/*
 * Opens a Pages file by extracting it with TarGzManager into a new temporary directory, then hands
 * QuickLook/Preview.jpg to the ImageViewer base. Any failure, including a missing preview, is
 * shown in a message box instead of being thrown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ObmeNex.Views.Core;
using ICSharpCode.SharpZipLib;

/// <summary>
/// Shows the preview picture stored inside an Apple Pages document.
/// </summary>
[SupportedExtensions("PAGES")]
[ExtensionsGroupName("Apple Pages")]
internal sealed class ImageArchiveViewer : ImageViewer
{
	private System.ComponentModel.Container components;

	public override void Open(string Path)
	{
		try
		{
			//Extract its files
			string extractedpath = System.IO.Path.GetTempFileName();
			// GetTempFileName creates a file with a unique name; the file is deleted so a
			// directory can take that name.
			System.IO.File.Delete(extractedpath);
			System.IO.Directory.CreateDirectory(extractedpath);
			
			var ziper = new TarGzManager();
			try
			{
				// A SharpZipBaseException is ignored, so whatever was extracted before it is still
				// searched for the preview.
				ziper.Extract(Path, extractedpath, null);
			}
			catch (SharpZipBaseException)
			{
			}
			
			string thmpath = System.IO.Path.Combine(extractedpath, "QuickLook");
			string previewpath = System.IO.Path.Combine(thmpath, "Preview.jpg");
			if(System.IO.Directory.Exists(thmpath) && System.IO.File.Exists(previewpath))
			{
				base.Open(previewpath);
			}
			else
			{
				throw new ApplicationException("Theme directory not found");
			}
		}
		catch (Exception ex)
		{
			MessageBox.Show(ex.Message);
		}
		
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
		components = new System.ComponentModel.Container();
	}
}
