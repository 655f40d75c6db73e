// Stands for the hex-box control's file byte provider (BinaryFileViewer opens it as FileByteSource):
// the bytes of a file on disk, read on demand a page at a time, so large files are not loaded whole.
using System;
using System.IO;

/// <summary>
/// The bytes of a file, read through a stream that stays open until the source is disposed.
/// </summary>
public class FileByteSource : IDisposable
{
    private const int PageSize = 4096;

    private readonly FileStream stream;
    private readonly byte[] page = new byte[PageSize];
    private long pageStart = -1;
    private int pageLength;

    /// <summary>
    /// Opens the file; a read-only source shares it with writers and never writes.
    /// </summary>
    public FileByteSource(string fileName, bool readOnly)
    {
        stream = new FileStream(fileName, FileMode.Open,
            readOnly ? FileAccess.Read : FileAccess.ReadWrite,
            readOnly ? FileShare.ReadWrite : FileShare.Read);
    }

    /// <summary>
    /// The number of bytes in the file.
    /// </summary>
    public long Length
    {
        get { return stream.Length; }
    }

    /// <summary>
    /// Returns the byte at the index, reading the page that holds it when it is not the current one.
    /// </summary>
    public byte ReadByte(long index)
    {
        if (index < pageStart || index >= pageStart + pageLength)
        {
            pageStart = index - index % PageSize;
            stream.Position = pageStart;
            pageLength = 0;
            int read;
            while (pageLength < PageSize && (read = stream.Read(page, pageLength, PageSize - pageLength)) > 0)
                pageLength += read;
            if (index >= pageStart + pageLength)
                throw new ArgumentOutOfRangeException("index");
        }
        return page[index - pageStart];
    }

    public void Dispose()
    {
        stream.Dispose();
    }
}
