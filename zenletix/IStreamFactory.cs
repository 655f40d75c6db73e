/*
 * Opens a Stream for a SharpZipLib ZipEntry and a path string.
 */
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;

internal interface IStreamFactory
{
	System.IO.Stream OpenFileStream(ZipEntry entry, string path);
}
