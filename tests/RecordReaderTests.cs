using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text;
using Xunit;

public class RecordReaderTests
{
    private static void Record(BinaryWriter w, RecordType type, params object[] fields)
    {
        var payload = new MemoryStream();
        var p = new BinaryWriter(payload);
        foreach (object field in fields)
        {
            if (field is ushort u16) p.Write(u16);
            else if (field is uint u32) p.Write(u32);
            else if (field is byte b) p.Write(b);
            else if (field is byte[] bytes) p.Write(bytes);
        }
        w.Write((ushort)type);
        w.Write((ushort)payload.Length);
        w.Write(payload.ToArray());
    }

    private static string Name(int id) { return StringDecoder.Lookup(id); }

    private static void Load(XmlDataLoader loader, string method, string xml)
    {
        typeof(XmlDataLoader).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(loader, new object[] { new MemoryStream(Encoding.UTF8.GetBytes(xml)) });
    }

    // Job 1: the BIFF record readers built by BufferReaderBase.Create on a record stream, and the
    // workbook package loaders of XmlDataLoader with CellReference/NamedRecord.
    [Fact]
    public void BiffRecordsAndPackagePartsReadBack()
    {
        var stream = new MemoryStream();
        var w = new BinaryWriter(stream);
        Record(w, RecordType.InterfaceHdr, (ushort)1252);
        Record(w, RecordType.Window1, (ushort)10, (ushort)20, (ushort)300, (ushort)400, (ushort)0x38, (ushort)1, (ushort)0, (ushort)1, (ushort)600);
        // SST: a compressed "Sheet", a rich UTF-16 "Zoë" with one formatting run, a compressed "ok".
        Record(w, RecordType.Sst, 3u, 3u,
            (ushort)5, (byte)0, Encoding.ASCII.GetBytes("Sheet"),
            (ushort)3, (byte)9, (ushort)1, Encoding.Unicode.GetBytes("Zoë"), new byte[4],
            (ushort)2, (byte)0, Encoding.ASCII.GetBytes("ok"));
        Record(w, RecordType.LabelSst, (ushort)1, (ushort)2, (ushort)15, 2u);
        Record(w, RecordType.MulBlank, (ushort)0, (ushort)1, (ushort)21, (ushort)22, (ushort)23, (ushort)3);
        Record(w, RecordType.MulRk, (ushort)2, (ushort)0, (ushort)5, (7u << 2) | 2u, (ushort)6, 0x3FF80000u, (ushort)1);
        Record(w, RecordType.Rk, (ushort)3, (ushort)0, (ushort)7, (1234u << 2) | 3u);
        Record(w, RecordType.Eof);
        byte[] buffer = stream.ToArray();

        var records = new List<BufferReaderBase>();
        for (uint offset = 0; offset < buffer.Length; offset += (uint)records[records.Count - 1].GetTotalSize())
            records.Add(BufferReaderBase.Create(buffer, offset));

        Assert.Equal(8, records.Count);
        Assert.Equal(1252, ((HeaderReader)records[0]).ReadWord());
        var window = (WordTable)records[1];
        Assert.Equal(300, window.GetWordAt4());
        Assert.Equal(WordTable.WordKind.HScrollVisible | WordTable.WordKind.VScrollVisible | WordTable.WordKind.TabsVisible, window.GetKind());
        Assert.Equal(600, window.GetWordAt16());
        var table = (StringTableReader)records[2];
        Assert.Equal("Sheet", table.GetString(0));
        Assert.Equal("Zoë", table.GetString(1));
        var label = (NameReader)records[3];
        Assert.Equal(1, label.GetRow());
        Assert.Equal(15, label.GetFormatIndex());
        Assert.Equal("ok", label.ReadName(table));
        var blanks = (TableReader)records[4];
        Assert.Equal(3, blanks.ReadLastWord());
        Assert.Equal(new ushort[] { 21, 22, 23 }, new[] { blanks.ReadEntry(1), blanks.ReadEntry(2), blanks.ReadEntry(3) });
        var numbers = (BinaryTableReader)records[5];
        Assert.Equal(1, numbers.ReadLastUInt16());
        Assert.Equal(6, numbers.ReadUInt16Entry(1));
        Assert.Equal(7d, numbers.ReadDoubleEntry(0));
        Assert.Equal(1.5d, numbers.ReadDoubleEntry(1));
        Assert.Equal(0d, numbers.ReadDoubleEntry(2));
        Assert.Equal(7, ((NumberConverter)records[6]).GetFormatIndex());
        Assert.Equal(12.34d, NumberConverter.DecodeRk(records[6].GetUInt32(6)), 10);
        Assert.IsType<EofRecord>(records[7]);

        var loader = new XmlDataLoader();
        Load(loader, "LoadLogos", string.Format(
            "<a><{0}><{1} {2}='164' {3}='0.0%'/></{0}><{4}><{5} {6}='0' {2}='0' {7}='0'/><{5} {6}='1' {2}='164' {7}='1'/></{4}></a>",
            Name(1450666200), Name(1450666150), Name(1450666163), Name(1450666114),
            Name(1450666131), Name(1450667873), Name(1450667882), Name(1450667893)));
        Assert.Equal("0.0%", loader.GetDetails().GetExtras()[0].GetFormat());
        Assert.Equal(164, loader.GetDetails().GetItems()[1].GetFormatId());
        Load(loader, "LoadDomainList", string.Format("<a><b><{0}>first</{0}></b><b><{0}>second</{0}></b></a>", Name(1450667853)));
        Assert.Equal(new[] { "first", "second" }, loader.GetTags().ToArray());
        Load(loader, "LoadAnchorContents", string.Format("<a><{0} {1}='Data' {2}='1' {3}='rId4'/><{0} {1}='Totals' {2}='2' {3}='rId5'/></a>",
            Name(1450667861), Name(1450673869), Name(1450667809), Name(1450667823)));
        Load(loader, "LoadContentsElements", string.Format("<a><{0} {1}='rId5' {2}='sheets/totals.xml'/></a>",
            Name(1450667834), Name(1450667789), Name(1450667798)));
        NamedRecord totals = loader.GetRecords()[1];
        Assert.Equal("Totals", totals.GetLabel());
        Assert.Equal("sheets/totals.xml", totals.GetNote());
        Assert.Null(loader.GetRecords()[0].GetNote());

        var range = new CellReference();
        range.ParseRange("B3:AA7");
        Assert.Equal(new[] { 2, 3, 27, 7 }, new[] { range.GetStartColumn(), range.GetStartRow(), range.GetEndColumn(), range.GetEndRow() });
        totals.SetSource(range);
        Assert.Equal(26, totals.GetWidth());
        Assert.Equal(5, totals.GetHeight());
    }

    // Job 3: a compound file's allocation table (BlockTable over ChunkSource) and a directory entry
    // (ImageHeader), read from a file built here with 512-byte sectors.
    [Fact]
    public void CompoundFileDirectoryEntryAndBlockTable()
    {
        const int sector = 512;
        byte[] file = new byte[sector * 7];
        new byte[] { 0xD0, 0xCF, 0x11, 0xE0, 0xA1, 0xB1, 0x1A, 0xE1 }.CopyTo(file, 0);
        BitConverter.GetBytes((ushort)9).CopyTo(file, 30);
        // Allocation table sectors 1, 2 and 4: entry k of sector s holds s * 1000 + k.
        foreach (int s in new[] { 1, 2, 4 })
            for (int k = 0; k < sector / 4; k++)
                BitConverter.GetBytes((uint)(s * 1000 + k)).CopyTo(file, (s + 1) * sector + k * 4);
        BitConverter.GetBytes(0xFFFFFFFDu).CopyTo(file, (1 + 1) * sector + 3 * 4);
        // Directory sector 5: the root entry.
        int entry = (5 + 1) * sector;
        Encoding.Unicode.GetBytes("Root Entry").CopyTo(file, entry);
        BitConverter.GetBytes((ushort)22).CopyTo(file, entry + 64);
        file[entry + 66] = (byte)DirectoryKind.Root;
        file[entry + 67] = (byte)EntryFlags.Black;
        BitConverter.GetBytes(0xFFFFFFFFu).CopyTo(file, entry + 68);
        BitConverter.GetBytes(0xFFFFFFFFu).CopyTo(file, entry + 72);
        BitConverter.GetBytes(1u).CopyTo(file, entry + 76);
        Guid clsid = Guid.NewGuid();
        clsid.ToByteArray().CopyTo(file, entry + 80);
        DateTime modified = new DateTime(2020, 5, 17, 8, 30, 0, DateTimeKind.Local);
        BitConverter.GetBytes(modified.ToFileTime()).CopyTo(file, entry + 108);
        BitConverter.GetBytes(7u).CopyTo(file, entry + 116);
        BitConverter.GetBytes(1234u).CopyTo(file, entry + 120);

        var source = new ChunkSource(new MemoryStream(file));
        Assert.Equal(sector, source.GetSectorSize());
        var table = new BlockTable(source, new List<uint> { 1, 2, 4 });
        Assert.Equal(3, table.GetRequestCount());
        Assert.Equal(3 * sector / 4, table.GetValueCount());
        Assert.Equal(1000u, table.GetValue(0));
        Assert.Equal(2005u, table.GetValue(128 + 5));
        Assert.Equal(4127u, table.GetValue(383));
        Assert.Throws<InvalidOperationException>(() => table.GetValue(3));
        Assert.Throws<ArgumentException>(() => table.GetValue(384));

        byte[] bytes = new byte[128];
        Stream stream = source.GetStream();
        stream.Seek(entry, SeekOrigin.Begin);
        stream.Read(bytes, 0, bytes.Length);
        var root = new ImageHeader(bytes);
        Assert.Equal("Root Entry", root.GetName());
        Assert.Equal(DirectoryKind.Root, root.GetKind());
        Assert.Equal(EntryFlags.Black, root.GetFlags());
        Assert.Equal(0xFFFFFFFFu, root.GetLength());
        Assert.Equal(1u, root.GetSize());
        Assert.Equal(clsid, root.GetClassId());
        Assert.Equal(modified, root.GetModifiedTime());
        Assert.Equal(7u, root.GetAttributeA());
        Assert.Equal(1234u, root.GetAttributeB());
        Assert.Throws<HeaderException>(() => new ImageHeader(new byte[100]));
    }
}
