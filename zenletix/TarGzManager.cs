using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;

/// <summary>
/// Extracts a gzip-compressed tar archive (.tar.gz) into a folder.
/// </summary>
internal sealed class TarGzManager
{
	/// <summary>
	/// Unpacks every entry of archivePath below targetDirectory; entries that would land outside it
	/// are refused. progress, when not null, is told about each entry as it is written. Damaged or
	/// foreign data throws one of SharpZipLib's exceptions (SharpZipBaseException).
	/// </summary>
	public void Extract(string archivePath, string targetDirectory, ProgressMessageHandler progress)
	{
		using (Stream file = File.OpenRead(archivePath))
		using (GZipInputStream gzip = new GZipInputStream(file))
		using (TarArchive tar = TarArchive.CreateInputTarArchive(gzip, Encoding.UTF8))
		{
			if (progress != null)
			{
				tar.ProgressMessageEvent += progress;
			}
			tar.ExtractContents(targetDirectory);
		}
	}
}
