using System.Windows.Forms;

internal interface IStreamFactory
{
	System.IO.Stream OpenFileStream(ArchiveEntry entry, string path);
}
