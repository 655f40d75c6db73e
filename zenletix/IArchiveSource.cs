/*
 * Looks up SharpZipLib ZipEntry objects by name, optionally ignoring case, and gets or sets the
 * ITextTransform used on entry names.
 */
using ICSharpCode.SharpZipLib.Zip;

internal interface IArchiveSource
{
	ZipEntry OpenEntry(string name);
	ZipEntry OpenEntry(string name, bool ignoreCase);
	ZipEntry FindEntry(string name);
	ZipEntry FindEntry(string name, bool ignoreCase);
	ITextTransform GetNameEncoder();
	void SetNameEncoder(ITextTransform encoder);
}
