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
        Assert.Equal(2, document.GetRoot().hnj().hec());
        Assert.Equal(NodeVisibility.Normal, Assert.Single(document.GetTopNodes()).hnm());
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
            Assert.Equal("AQID", back.GetTopNodes()[0].fxs());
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
}
