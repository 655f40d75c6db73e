using System;
using System.IO;

/// <summary>
/// The header of a compound file (OLE2, the container of .xls workbooks) over its stream: the
/// 512-byte header at the start of the stream, with the sector size as a power of two at offset 30.
/// Sector n starts at (n + 1) * sector size, right after the header sector; BlockTable reads the
/// allocation table sectors that way.
/// </summary>
sealed class ChunkSource
{
	private readonly Stream stream;
	private readonly int sectorSize;

	public ChunkSource(Stream stream)
	{
		byte[] header = new byte[512];
		stream.Seek(0L, SeekOrigin.Begin);
		stream.Read(header, 0, header.Length);
		this.stream = stream;
		this.sectorSize = 1 << BitConverter.ToUInt16(header, 30);
	}

	/// <summary>The sector size in bytes.</summary>
	public int GetSectorSize() { return sectorSize; }

	/// <summary>The compound file's stream; readers lock it while they seek and read.</summary>
	public Stream GetStream() { return stream; }
}
