using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

// Header names and separators are hidden strings: StringDecoder.Lookup gives placeholders
// ("s" + id), so the messages below are written with those placeholders where the code reads one.
public class MimeTests
{
    private static string L(int id)
    {
        return StringDecoder.Lookup(id);
    }

    [Fact]
    public void SavedMailMessageReadsHeadersFoldedLinesAndBody()
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".eml");
        File.WriteAllText(path,
            L(1450649896) + ": Hello\r\n" +
            L(1450649864) + ": ann@example.org\r\n" +
            L(1450649879) + ": bob@example.org,\r\n carl@example.org\r\n" +
            "X-Extra: 1\r\n" +
            "X-Seen: a\r\nX-Seen: b\r\n" +
            L(1450649699) + ": Tue, 15 Oct 2019 10:00:00 +0000" + L(1450649727) + "\r\n" +
            "\r\n" +
            "first\r\nsecond\r\n");
        try
        {
            SavedMailMessage message;
            // A mail date is English and Gregorian whatever the machine's culture.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = new CultureInfo("th-TH");
            try
            {
                using (FileStream stream = File.OpenRead(path))
                {
                    message = new SavedMailMessage(stream);
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal("Hello", message.GetSubject());
            Assert.Equal("ann@example.org", message.GetSender());
            Assert.Equal("bob@example.org," + L(1450673120) + "carl@example.org", message.GetRecipients());
            Assert.Equal("1", message.GetHeaders()["X-Extra"]);
            Assert.Equal("b", message.GetHeaders()["X-Seen"]);
            Assert.Equal(new DateTime(2019, 10, 15, 10, 0, 0), message.GetReceivedDate().ToUniversalTime());
            Assert.Equal("first" + L(1450688158) + "second" + L(1450688158), message.GetBody());
        }
        finally
        {
            File.Delete(path);
        }
    }

    [Fact]
    public void ManifestReaderSplitsAMultipartMessageIntoDecodedParts()
    {
        string boundary = "BOUND";
        string text =
            L(1450650707) + " " + L(1450650663) + "; " + L(1450649957) + "=" + boundary + "\r\n" +
            L(1450651252) + " " + L(1450650663) + "; " + L(1450649957) + "=" + boundary + "\r\n" +
            L(1450660204) + " " + MailEncoding.EncodeMimeWord("Zoë", "utf-8") + " <zoe@example.org>\r\n" +
            L(1450660216) + " bob@example.org, carl@example.org\r\n" +
            "\r\n" +
            "preamble\r\n" +
            L(1450649564) + boundary + "\r\n" +
            L(1450650707) + " plain; x\r\n" +
            L(1450651252) + " plain; " + L(1450651208) + "=utf-8\r\n" +
            L(1450651170) + " " + L(1450651358) + "\r\n" +
            "\r\n" +
            Encoding.ASCII.GetString(MailEncoding.ToBase64Lines(Encoding.UTF8.GetBytes("Grüße aus dem Text"))) +
            L(1450649564) + boundary + "\r\n" +
            L(1450650707) + " html\r\n" +
            L(1450651170) + " " + L(1450651335) + "\r\n" +
            "\r\n" +
            "<p>a=3Db</p>\r\n" +
            L(1450649564) + boundary + "--\r\n";
        ManifestReader reader = new ManifestReader(Encoding.UTF8.GetBytes(text));

        Assert.Equal("Zoë <zoe@example.org>", reader.GetPrimaryName());
        Assert.Equal(new[] { "bob@example.org", " carl@example.org" }, reader.GetAliases());
        ArrayList parts = reader.GetEntries();
        Assert.Equal(2, parts.Count);
        MimePart plain = (MimePart)parts[0];
        MimePart html = (MimePart)parts[1];
        Assert.Equal("plain", plain.GetContentType());
        Assert.Equal("Grüße aus dem Text", plain.GetText());
        Assert.Equal("html", html.GetContentType());
        Assert.Equal("<p>a=b</p>", html.GetText());
        Assert.Empty(plain.GetChildren());
    }

    [Fact]
    public void MimeMessageWritesHeadersBodiesAndAttachments()
    {
        MimeMessage message = new MimeMessage();
        // The default charset is a hidden name; the body is encoded with a real one.
        message.SetCharset("utf-8");
        message.SetSubject("Report");
        // Addresses are joined with a hidden separator, so one address a header here.
        message.SetTo(new[] { EmailAddress2.Parse("\"Bob B\" <bob@example.org>") });
        message.SetCc(new[] { EmailAddress2.Parse("carl@example.org") });
        message.SetFrom(EmailAddress2.Parse("Ann <ann@example.org>"));
        message.SetBody("plain text");
        message.SetHtmlBody("<b>html</b>");
        message.GetAttachments().AppendItem(new BinaryAsset("data.bin", new MemoryStream(new byte[] { 1, 2, 3, 250 })));

        Assert.Equal("Report", message.GetSubject());
        Assert.Equal("\"Ann\" <ann@example.org>", message.GetFrom().Format());
        Assert.Equal("\"Bob B\" <bob@example.org>", Assert.Single(message.GetTo()).Format());
        Assert.Equal("carl@example.org", Assert.Single(message.GetCc()).Format());

        string written = Encoding.Default.GetString(message.ToBytes());
        Assert.Contains(L(1450649391) + L(1450673120) + "Report" + L(1450688158), written);
        Assert.Contains(Convert.ToBase64String(Encoding.UTF8.GetBytes("plain text")), written);
        Assert.Contains(Convert.ToBase64String(new byte[] { 1, 2, 3, 250 }), written);

        HeaderCollection headers = new HeaderCollection();
        headers.AddPair("Subject:", "Grüße");
        string block = headers.BuildText("utf-8");
        Assert.Equal("Subject:" + L(1450673120) + "=?utf-8?B?" + Convert.ToBase64String(Encoding.UTF8.GetBytes("Grüße")) + "?=" + L(1450688158), block);
        HeaderCollection back = new HeaderCollection();
        back.LoadFromText("Subject: " + MailEncoding.EncodeMimeWord("Grüße", "utf-8") + "\r\n\r\n");
        Assert.True(back.ContainsName("subject" + L(1450691058)));
        Assert.Equal("Grüße", back.Find("Subject" + L(1450691058)).GetValue());
    }

    [Fact]
    public void MailEncodingRoundTrips()
    {
        byte[] text = Encoding.ASCII.GetBytes("a\r\n.b\r\n");
        byte[] stuffed = MailEncoding.DotStuffBytes(text, true).ToArray();
        Assert.Equal("a\r\n..b\r\n", Encoding.ASCII.GetString(stuffed));
        Assert.Equal("a\r\n.b\r\n", Encoding.ASCII.GetString(MailEncoding.DotStuffBytes(stuffed, false).ToArray()));

        byte[] data = new byte[200];
        for (int i = 0; i < data.Length; i++) data[i] = (byte)i;
        byte[] lines = MailEncoding.ToBase64Lines(data);
        foreach (string line in Encoding.ASCII.GetString(lines).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
            Assert.True(line.Length <= 76);
        Assert.Equal(data, MailEncoding.FromBase64Bytes(lines));

        byte[] qp = MailEncoding.EncodeQuotedPrintable(data);
        Assert.Equal(data, MailEncoding.DecodeQuotedPrintable(qp, true));

        string word = MailEncoding.EncodeMimeWord("Grüße", "utf-8");
        Assert.StartsWith("=?utf-8?B?", word);
        Assert.Equal("Hi Grüße!", MailEncoding.DecodeMimeWords("Hi " + word + "!"));
        Assert.Equal("Grüße", MailEncoding.DecodeMimeWords("=?utf-8?Q?Gr=C3=BC=C3=9Fe?="));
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
}
