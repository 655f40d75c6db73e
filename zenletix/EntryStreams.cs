/*
 * SourceView's tar streams: SharpZipLib's TarInputStream and TarOutputStream under the names
 * SourceView calls. Entry names are read and written as UTF-8.
 */
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Tar;

internal class EntryInputStream : TarInputStream
{
    public EntryInputStream(Stream stream, int blockFactor) : base(stream, blockFactor, Encoding.UTF8)
    {
    }

    /// <summary>
    /// The next entry, or null after the last one; Read then returns its data.
    /// </summary>
    public new TargetView GetNextEntry()
    {
        TarEntry entry = base.GetNextEntry();
        return entry == null ? null : new TargetView(entry.TarHeader, null);
    }

    public int GetBufferSize()
    {
        return RecordSize;
    }
}

internal class EntryOutputStream : TarOutputStream
{
    public EntryOutputStream(Stream stream, int blockFactor) : base(stream, blockFactor, Encoding.UTF8)
    {
    }

    public int GetBufferSize()
    {
        return RecordSize;
    }
}
