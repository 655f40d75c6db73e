using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;
using Xunit;

public class ZipTests
{
    // A stream that cannot seek, so ZipEntryWriter writes data descriptors instead of patching.
    private sealed class ForwardOnlyStream : MemoryStream
    {
        public override bool CanSeek => false;
    }

    [Fact]
    public void ZipEntryWriterWritesAnArchiveSharpZipLibReads()
    {
        byte[] text = Encoding.ASCII.GetBytes(string.Concat(System.Linq.Enumerable.Repeat("deflate me ", 200)));
        byte[] raw = { 1, 2, 3, 4, 5 };
        var output = new ForwardOnlyStream();
        var writer = new ZipEntryWriter(output);
        writer.SetFlushMode(ICSharpCode.SharpZipLib.Zip.UseZip64.Off);
        writer.PutNextEntry(new ZipEntry("text.txt"));
        writer.Write(text, 0, text.Length);
        var stored = new ZipEntry("raw.bin") { CompressionMethod = ICSharpCode.SharpZipLib.Zip.CompressionMethod.Stored };
        writer.PutNextEntry(stored);
        writer.Write(raw, 0, raw.Length);
        writer.Finish();
        Assert.True(writer.IsFinished());

        using (var zip = new ZipFile(new MemoryStream(output.ToArray())))
        {
            Assert.Equal(2, (int)zip.Count);
            ZipEntry first = zip.GetEntry("text.txt");
            Assert.True((first.Flags & 8) != 0);
            Assert.True(first.CompressedSize < text.Length);
            Assert.Equal(text, ReadAll(zip.GetInputStream(first)));
            Assert.Equal(raw, ReadAll(zip.GetInputStream(zip.GetEntry("raw.bin"))));
            Assert.True(zip.TestArchive(true));
        }

        // 70000 entries need the Zip64 end record and locator before the classic end record.
        var end = new MemoryStream();
        using (var records = new BinaryRecordStream(end))
        {
            records.WriteEndOfCentralDirectory(70000, 100, 200, null);
            records.Position = 0;
            Assert.Equal(0x06064b50, records.ReadInt32());
            records.Position = 56;
            Assert.Equal(0x07064b50, records.ReadInt32());
            records.Position = 76;
            Assert.Equal(0x06054b50, records.ReadInt32());
            records.Position = 80 + 4;
            Assert.Equal(0xffff, records.ReadUInt16());
        }
    }

    [Fact]
    public void ArchiveEntryStreamReadsEachEntryAndChecksItsCrc()
    {
        byte[] text = Encoding.ASCII.GetBytes(string.Concat(System.Linq.Enumerable.Repeat("read me ", 300)));
        byte[] raw = { 1, 2, 3, 4, 5 };
        var output = new ForwardOnlyStream();
        var writer = new ZipEntryWriter(output);
        writer.PutNextEntry(new ZipEntry("text.txt"));
        writer.Write(text, 0, text.Length);
        writer.PutNextEntry(new ZipEntry("raw.bin") { CompressionMethod = ICSharpCode.SharpZipLib.Zip.CompressionMethod.Stored });
        writer.Write(raw, 0, raw.Length);
        writer.Finish();

        // A deflated entry with a data descriptor, then a stored one whose CRC starts afresh.
        var reader = new ArchiveEntryStream(new MemoryStream(output.ToArray()));
        Assert.Equal("text.txt", reader.OpenEntry().Name);
        Assert.Equal(text, ReadEntry(reader));
        Assert.Equal("raw.bin", reader.OpenEntry().Name);
        Assert.Equal(raw, ReadEntry(reader));
        Assert.Null(reader.OpenEntry());

        // An encrypted entry: a wrong password fails on the header's check byte, the right one reads.
        var secret = new MemoryStream();
        using (var zip = new ZipOutputStream(secret) { Password = "key", IsStreamOwner = false })
        {
            zip.PutNextEntry(new ZipEntry("secret.txt"));
            zip.Write(text, 0, text.Length);
        }
        reader = new ArchiveEntryStream(new MemoryStream(secret.ToArray()));
        reader.SetPassword("wrong");
        reader.OpenEntry();
        Assert.Throws<ZipException>(() => ReadEntry(reader));
        reader = new ArchiveEntryStream(new MemoryStream(secret.ToArray()));
        reader.SetPassword("key");
        reader.OpenEntry();
        Assert.Equal(text, ReadEntry(reader));

        // A stored entry whose bytes no longer match the CRC of its header.
        var plain = new MemoryStream();
        using (var zip = new ZipOutputStream(plain) { IsStreamOwner = false })
        {
            zip.PutNextEntry(new ZipEntry("raw.bin") { CompressionMethod = ICSharpCode.SharpZipLib.Zip.CompressionMethod.Stored });
            zip.Write(raw, 0, raw.Length);
        }
        byte[] broken = plain.ToArray();
        broken[30 + BitConverter.ToUInt16(broken, 26) + BitConverter.ToUInt16(broken, 28) + 2] ^= 0xff;
        reader = new ArchiveEntryStream(new MemoryStream(broken));
        reader.OpenEntry();
        Assert.Throws<ZipException>(() => ReadEntry(reader));
    }

    private static byte[] ReadEntry(Stream entry)
    {
        var memory = new MemoryStream();
        entry.CopyTo(memory);
        return memory.ToArray();
    }

    [Fact]
    public void ExtraFieldsAndDescriptorsRoundTrip()
    {
        var stamp = new ExtendedTimestamp();
        var when = new DateTime(2020, 5, 17, 10, 30, 0, DateTimeKind.Utc);
        stamp.SetModifiedTime(when);
        stamp.SetAccessTime(when.AddHours(1));
        byte[] data = stamp.GetData();
        Assert.Equal(9, data.Length);
        var back = new ExtendedTimestamp();
        back.Deserialize(data, 0, data.Length);
        Assert.Equal(when, back.GetModifiedTime().ToUniversalTime());
        Assert.Equal(when.AddHours(1), back.GetAccessTime().ToUniversalTime());

        // A central-directory field: all three flags, only the modification time (epoch + 60 s).
        var central = new ExtendedTimestamp();
        central.Deserialize(new byte[] { 7, 60, 0, 0, 0 }, 0, 5);
        Assert.Equal(new DateTime(1970, 1, 1, 0, 1, 0, DateTimeKind.Utc), central.GetModifiedTime().ToUniversalTime());

        var block = new PayloadBlock(0x7777);
        block.Deserialize(new byte[] { 9, 8, 7 }, 1, 2);
        Assert.Equal(new byte[] { 8, 7 }, block.GetData());

        var times = new FileTimestamps();
        times.SetLastWriteTime(when.ToLocalTime());
        byte[] ntfs = times.GetBytes();
        var timesBack = new FileTimestamps();
        timesBack.Deserialize(ntfs, 0, ntfs.Length);
        Assert.Equal(when, timesBack.GetLastWriteTime().ToUniversalTime());

        var memory = new MemoryStream();
        var entry = new ZipEntry("x") { Flags = 8, Crc = 0x12345678, CompressedSize = 10, Size = 20 };
        using (var stream = new BinaryRecordStream(memory))
        {
            Assert.Equal(16, stream.WriteDataDescriptor(entry));
            stream.Position = 0;
            var descriptor = new DescriptorData();
            stream.ReadDataDescriptor(false, descriptor);
            Assert.Equal(0x12345678L, descriptor.Crc);
            Assert.Equal(10L, descriptor.CompressedSize);
            Assert.Equal(20L, descriptor.Size);
        }
    }

    [Fact]
    public void FileTimestampsReadAndWriteTheNtfsFieldInTheFormatsOrder()
    {
        // Reserved, tag 1 of 24 bytes, then the modification, access and creation FILETIMEs.
        var written = new DateTime(2021, 3, 4, 5, 6, 7, DateTimeKind.Utc);
        var field = new List<byte> { 0, 0, 0, 0, 1, 0, 24, 0 };
        foreach (DateTime time in new[] { written, written.AddDays(1), written.AddDays(-1) })
            field.AddRange(BitConverter.GetBytes(time.ToFileTime()));
        var times = new FileTimestamps();
        times.Deserialize(field.ToArray(), 0, field.Count);
        Assert.Equal(written, times.GetLastWriteTime().ToUniversalTime());
        Assert.Equal(written.AddDays(1), times.GetLastAccessTime().ToUniversalTime());
        Assert.Equal(written.AddDays(-1), times.GetCreationTime().ToUniversalTime());
        Assert.Equal(field.ToArray(), times.GetBytes());
    }

    [Fact]
    public void DirectoryWalkerReportsMatchingFilesAndCanStop()
    {
        string root = Path.Combine(Path.GetTempPath(), "walk" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Path.Combine(root, "sub"));
        File.WriteAllText(Path.Combine(root, "a.txt"), "a");
        File.WriteAllText(Path.Combine(root, "b.log"), "b");
        File.WriteAllText(Path.Combine(root, "sub", "c.txt"), "c");
        try
        {
            var found = new List<string>();
            var folders = new List<string>();
            var walker = new DirectoryWalker(@"\.txt$");
            walker.FileFound = (s, e) => found.Add(Path.GetFileName(e.Name));
            walker.EntryFilter = (s, e) => folders.Add(Path.GetFileName(e.Name) + ":" + e.HasMatchingFiles);
            walker.Walk(root, true);
            found.Sort();
            Assert.Equal(new[] { "a.txt", "c.txt" }, found);
            Assert.Equal(2, folders.Count);

            found.Clear();
            walker.FileFound = (s, e) => { found.Add(e.Name); e.ContinueRunning = false; };
            walker.Walk(root, true);
            Assert.Single(found);

            var sanitizer = new PathSanitizer();
            Assert.Equal("a/b", sanitizer.Encode("/a/b/"));
            Assert.True(PathSanitizer.IsValidName("a/b", false));
            Assert.False(PathSanitizer.IsValidName("/a", false));
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }

    [Fact]
    public void StreamCopiersCompressCopyReportAndCancel()
    {
        byte[] data = Encoding.ASCII.GetBytes(string.Concat(System.Linq.Enumerable.Repeat("bzip2 round trip ", 100)));
        var packed = new MemoryStream();
        StreamCopier.CopyStreamEncoded(new MemoryStream(data), packed, 9);
        var unpacked = new MemoryStream();
        StreamCopier.CopyStream(new MemoryStream(packed.ToArray()), unpacked);
        Assert.Equal(data, unpacked.ToArray());

        var copy = new MemoryStream();
        int calls = 0;
        StreamCopier2.CopyStreamWithProgress(new MemoryStream(data), copy, new byte[128],
            (s, e) => { calls++; }, TimeSpan.FromSeconds(10), this, "data");
        Assert.Equal(data, copy.ToArray());
        Assert.True(calls >= 2);

        var cancelled = new MemoryStream();
        StreamCopier2.CopyStreamWithProgress(new MemoryStream(data), cancelled, new byte[128],
            (s, e) => { e.ContinueRunning = false; }, TimeSpan.Zero, this, "data");
        Assert.True(cancelled.Length < data.Length);
    }

    private static byte[] ReadAll(Stream stream)
    {
        using (stream)
        {
            var memory = new MemoryStream();
            stream.CopyTo(memory);
            return memory.ToArray();
        }
    }

    [Fact]
    public void RawDeflateFromSharpZipLibInflatesThroughBitReaderAndSlidingWindow()
    {
        Random random = new Random(7);
        MemoryStream plain = new MemoryStream();
        for (int i = 0; i < 3000; i++)
        {
            byte[] line = Encoding.ASCII.GetBytes("line " + (i % 97) + " of the sample text\n");
            plain.Write(line, 0, line.Length);
            if (i % 500 == 0)
            {
                byte[] noise = new byte[5000];
                random.NextBytes(noise);
                plain.Write(noise, 0, noise.Length);
            }
        }
        // Level 0 gives stored blocks; a short text and a long one with random runs give coded blocks.
        foreach (byte[] data in new[] { Encoding.ASCII.GetBytes("abcabcabcabc hello hello"), plain.ToArray() })
        foreach (int level in new[] { 0, 1, 6, 9 })
        {
            MemoryStream packed = new MemoryStream();
            var deflate = new ICSharpCode.SharpZipLib.Zip.Compression.Streams.DeflaterOutputStream(packed, new Deflater(level, true));
            deflate.Write(data, 0, data.Length);
            deflate.Finish();
            byte[] unpacked = RawInflater.Inflate(packed.ToArray());
            Assert.Equal(data, unpacked);
        }
    }
}
