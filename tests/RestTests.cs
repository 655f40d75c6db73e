using System;
using System.IO;
using System.Text;
using ICSharpCode.SharpZipLib.Zip.Compression;
using Xunit;

// Header names and separators are hidden strings: StringDecoder.Lookup gives placeholders
// ("s" + id), so the messages below are written with those placeholders where the code reads one.
public class RestTests
{
    private static string L(int id)
    {
        return StringDecoder.Lookup(id);
    }

    [Fact]
    public void DocumentLoadsQueriesAndSavesANodeTree()
    {
        string text =
            L(1450649362) + " <id@example.org>\r\n" +
            L(1450651252) + " mixed; " + L(1450649957) + "=OUT\r\n" +
            "\r\n" +
            "preamble\r\n" +
            L(1450649564) + "OUT\r\n" +
            L(1450651252) + " alt; " + L(1450649957) + "=IN\r\n" +
            "\r\n" +
            L(1450649564) + "IN\r\n" +
            L(1450651252) + " " + L(1450660134) + "; " + L(1450651208) + "=utf-8\r\n" +
            L(1450651170) + " " + L(1450651358) + "\r\n" +
            "\r\n" +
            Encoding.ASCII.GetString(MailEncoding.ToBase64Lines(Encoding.UTF8.GetBytes("Grüße"))) +
            L(1450649564) + "IN\r\n" +
            L(1450651252) + " " + L(1450660151) + "\r\n" +
            L(1450651170) + " " + L(1450651335) + "\r\n" +
            "\r\n" +
            "<p>a=3Db</p>\r\n" +
            L(1450649564) + "IN" + L(1450649564) + "\r\n" +
            L(1450649564) + "OUT\r\n" +
            L(1450651252) + " bin\r\n" +
            L(1450651150) + " " + L(1450651369) + "\r\n" +
            "\r\n" +
            "AQID\r\n" +
            L(1450649564) + "OUT" + L(1450649564) + "\r\n";

        Document document = Document.LoadFromBytes(Encoding.UTF8.GetBytes(text));
        Assert.Equal(5, document.GetAllNodes().Length);
        Assert.Equal(2, document.GetRoot().GetChildren().GetCount());
        Assert.Equal(NodeVisibility.Normal, Assert.Single(document.GetTopNodes()).GetVisibility());
        Assert.Equal("Grüße", document.GetFirstPrimaryText());
        Assert.Equal("<p>a=b</p>", document.GetFirstSecondaryText());

        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".eml");
        try
        {
            document.SaveToFile(path);
            Document back = Document.LoadFromFile(path);
            Assert.Equal(document.GetBytes(), back.GetBytes());
            Assert.Equal(5, back.GetAllNodes().Length);
            Assert.Equal("Grüße", back.GetFirstPrimaryText());
            Assert.Equal("<p>a=b</p>", back.GetFirstSecondaryText());
            Assert.Equal("AQID", back.GetTopNodes()[0].GetBodyText());
        }
        finally
        {
            File.Delete(path);
        }

        Document fresh = new Document();
        string header = fresh.GetText();
        Assert.StartsWith(L(1450649362) + " " + L(1450649572), header);
        Assert.Equal(L(1450697216), ProductInfo.FindHeaderField(L(1450649596), header));
        Assert.Equal(header, Document.LoadFromBytes(fresh.GetBytes()).GetText());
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

    [Fact]
    public void SourceViewWritesListsAndExtractsATar()
    {
        string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        string source = Path.Combine(root, "src");
        Directory.CreateDirectory(Path.Combine(source, "sub"));
        File.WriteAllText(Path.Combine(source, "a.txt"), "one\ntwo\nthree");
        File.WriteAllBytes(Path.Combine(source, "sub", "b.bin"), new byte[] { 0, 1, 2, 255 });
        try
        {
            // The separator after the added prefix is a hidden string.
            string pkg = "pkg" + L(1450680657);
            string tar = Path.Combine(root, "out.tar");
            using (FileStream stream = File.Create(tar))
            {
                SourceView writer = SourceView.CreateWriter(stream);
                TargetView top = TargetView.CreateFromFile(source);
                writer.SetStripPrefix(top.GetName().TrimEnd('/'));
                writer.SetAddPrefix("pkg");
                writer.WriteEntry(top, true);
                writer.Release();
            }

            var names = new System.Collections.Generic.List<string>();
            using (FileStream stream = File.OpenRead(tar))
            {
                SourceView lister = SourceView.CreateReader(stream);
                lister.AddProgressHandler((view, entry, message) => names.Add(entry.GetName()));
                lister.ExtractAll();
                lister.Release();
            }
            Assert.Contains(pkg + "a.txt", names);
            Assert.Contains(pkg + "sub/b.bin", names);

            string target = Path.Combine(root, "x");
            Directory.CreateDirectory(Path.Combine(target, pkg + "sub"));
            File.WriteAllText(Path.Combine(target, pkg + "sub", "b.bin"), "kept");
            var skipped = new System.Collections.Generic.List<string>();
            using (FileStream stream = File.OpenRead(tar))
            {
                SourceView reader = SourceView.CreateReader(stream);
                reader.SetOverwrite(true);
                reader.SetConvertLineEndings(true);
                reader.AddProgressHandler((view, entry, message) => { if (message != null) skipped.Add(entry.GetName()); });
                reader.ExtractTo(target);
                reader.Release();
            }
            Assert.Equal("one" + Environment.NewLine + "two" + Environment.NewLine + "three", File.ReadAllText(Path.Combine(target, pkg + "a.txt")));
            Assert.Equal("kept", File.ReadAllText(Path.Combine(target, pkg + "sub", "b.bin")));
            Assert.Equal(new[] { pkg + "sub/b.bin" }, skipped);

            string evil = Path.Combine(root, "evil.tar");
            using (FileStream stream = File.Create(evil))
            {
                EntryOutputStream output = new EntryOutputStream(stream, 20);
                TargetView entry = new TargetView(new ICSharpCode.SharpZipLib.Tar.TarHeader(), null);
                entry.SetName("../evil.txt");
                entry.SetSize(1);
                output.PutNextEntry(entry);
                output.Write(new byte[] { 65 }, 0, 1);
                output.CloseEntry();
                output.Close();
            }
            using (FileStream stream = File.OpenRead(evil))
            {
                SourceView reader = SourceView.CreateReader(stream);
                Assert.Throws<ICSharpCode.SharpZipLib.Tar.TarException>(() => reader.ExtractTo(target));
                reader.Release();
            }
            Assert.False(File.Exists(Path.Combine(root, "evil.txt")));
        }
        finally
        {
            Directory.Delete(root, true);
        }
    }
}
