/*
 * Opens a zipped package by extracting it into a fresh temporary folder, then passes the
 * QuickLook/Thumbnail.jpg inside it to the inherited picture viewer's Open. Open drives the flow
 * and calls ExtractArchive first. Any failure, including a missing thumbnail, ends in a message
 * box instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using ObmeNex.Views.Core;
using ObmeNex.Views.Picture;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Core;

namespace ObmeNex.Views.Pages
{
	/// <summary>
	/// Summary description for PagesView.
	/// </summary>
	[SupportedExtensions(new string[] { "PAGES" }), ExtensionsGroupName("Apple Pages")]
	public class PagesView : ObmeNex.Views.Picture.PictureView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			if( disposing )
			{
				DeleteTempDir(tempDir);
				tempDir = null;
			}
		}

		// Extraction folder of the thumbnail currently shown, removed when replaced or disposed.
		private string tempDir = null;

		private static void DeleteTempDir(string dir)
		{
			if (dir == null)
			{
				return;
			}
			try
			{
				Directory.Delete(dir, true);
			}
			catch (IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}
		#endregion

		public PagesView()
		{
			//
			// Required for Windows.Forms Class Composition Designer support
			//
			InitializeComponent();
		}

		#region Open

		public override void Open(string filePath)
		{
			string unzippedDir = null;
			try
			{
				// GetTempFileName creates an empty, uniquely named file. Deleting it and creating
				// a directory with that name gives a new, unused extraction folder.
				unzippedDir = Path.GetTempFileName();

				File.Delete(unzippedDir);
				Directory.CreateDirectory(unzippedDir);

				try
				{
				  	// A ZipException is ignored, so any entries written before it are still
				  	// searched for the thumbnail.
				  	ExtractArchive(filePath, unzippedDir);
				}
				catch (ZipException)
				{
				}

				string ql = Path.Combine(unzippedDir, "QuickLook");
				string pv = Path.Combine(ql, "Thumbnail.jpg");

				if (Directory.Exists(ql) == true && File.Exists(pv) == true)
				{
					base.Open(pv);
					DeleteTempDir(tempDir);
					tempDir = unzippedDir;
					unzippedDir = null;
				}
				else
				{
					throw new ApplicationException("Thumbnail not found.");
				}

			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
			}
			finally
			{
				DeleteTempDir(unzippedDir);
			}
		}

		private static void ExtractArchive(string zipPath, string targetDir)
		{
			string baseDir = Path.GetFullPath(targetDir);
			// The trailing separator makes the prefix test below exact. Without it, a base of
			// "...\tmp5" would also accept "...\tmp55\x".
			if (!baseDir.EndsWith(Path.DirectorySeparatorChar.ToString()))
			{
				baseDir += Path.DirectorySeparatorChar;
			}

			using (ZipFile zipFile = new ZipFile(zipPath))
			{
				foreach (ZipEntry entry in zipFile)
				{
					string destPath = Path.GetFullPath(Path.Combine(baseDir, entry.Name));
					// Entries whose resolved path falls outside the target folder are skipped.
					if (!destPath.StartsWith(baseDir, StringComparison.OrdinalIgnoreCase))
					{
						continue;
					}

					if (entry.IsDirectory)
					{
						Directory.CreateDirectory(destPath);
						continue;
					}

					// Entries that are neither a directory nor a file are skipped.
					if (!entry.IsFile)
					{
						continue;
					}

					Directory.CreateDirectory(Path.GetDirectoryName(destPath));
					using (Stream input = zipFile.GetInputStream(entry))
					using (FileStream output = File.Create(destPath))
					{
						StreamUtils.Copy(input, output, new byte[4096]);
					}
				}
			}
		}

		#endregion


	}
}
