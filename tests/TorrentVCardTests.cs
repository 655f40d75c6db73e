using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using LumiSoft.Net.Mime.vCard;
using TorrentParser;
using Xunit;

public class TorrentVCardTests
{
    private static string TempFile(string extension)
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
    }

    private static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    private static void Call(object owner, string name, params object[] args)
    {
        owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
    }

    private static string Bencode(object value)
    {
        if (value is long)
            return "i" + value + "e";
        if (value is string)
            return Encoding.UTF8.GetByteCount((string)value) + ":" + value;
        if (value is object[])
        {
            var list = new StringBuilder("l");
            foreach (object item in (object[])value)
                list.Append(Bencode(item));
            return list.Append('e').ToString();
        }
        var dictionary = new StringBuilder("d");
        foreach (KeyValuePair<string, object> pair in (SortedDictionary<string, object>)value)
            dictionary.Append(Bencode(pair.Key)).Append(Bencode(pair.Value));
        return dictionary.Append('e').ToString();
    }

    private static SortedDictionary<string, object> Dict(params object[] pairs)
    {
        var dictionary = new SortedDictionary<string, object>(StringComparer.Ordinal);
        for (int i = 0; i < pairs.Length; i += 2)
            dictionary.Add((string)pairs[i], pairs[i + 1]);
        return dictionary;
    }

    [Fact]
    public void TorrentViewerListsTheTorrentsFiles()
    {
        string path = TempFile(".torrent");
        var info = Dict("name", "album", "piece length", 16384L, "pieces", "01234567890123456789",
            "files", new object[] {
                Dict("length", 1234L, "path", new object[] { "cover.jpg" }),
                Dict("length", 5000000000L, "path", new object[] { "disc 1", "01 Intro.flac" }) });
        File.WriteAllText(path, Bencode(Dict("announce", "http://tracker.example/announce", "info", info)), new UTF8Encoding(false));

        Assert.Equal(typeof(TorrentViewer), BaseDocumentForm.FindViewerType(path));
        var viewer = new TorrentViewer();
        viewer.Open(path);
        var grid = (DevExpress.XtraGrid.GridControl) typeof(TorrentViewer).GetField("gridControl", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(viewer);
        var files = (List<TorrentFile>) grid.DataSource;

        Assert.Equal(2, files.Count);
        Assert.Equal("album/cover.jpg", files[0].Path);
        Assert.Equal(1234L, files[0].Length);
        Assert.Equal("album/disc 1/01 Intro.flac", files[1].Path);
        Assert.Equal(5000000000L, files[1].Length);

        // A torrent cut short fails to open, and leaves the file free to be written again.
        File.WriteAllText(path, "d8:announce30:http://tracker.example/anno");
        Assert.Throws<EndOfStreamException>(() => new TorrentViewer().Open(path));
        File.WriteAllText(path, "");
        File.Delete(path);
    }

    [Fact]
    public void VCardViewerFillsItsTabsAndEditsPhotoAndEmails()
    {
        string photo;
        using (var picture = new Bitmap(12, 15))
        using (var stream = new MemoryStream())
        {
            picture.Save(stream, ImageFormat.Png);
            photo = Convert.ToBase64String(stream.ToArray());
        }
        string path = TempFile(".vcf");
        File.WriteAllText(path, string.Join("\r\n", new[] {
            "BEGIN:VCARD", "VERSION:3.0",
            "N:Doe;Jane;Q.;Dr.;", "FN:Jane Doe", "NICKNAME:JD", "BDAY:1980-02-29",
            "ORG:Acme;Research;Lab 4", "TITLE:Chemist",
            "EMAIL;TYPE=INTERNET:jane@home.example", "EMAIL;TYPE=INTERNET,PREF:jane@acme.example",
            "TEL;TYPE=HOME,VOICE:111", "TEL;TYPE=WORK,VOICE:222", "TEL;TYPE=WORK,FAX:333",
            "TEL;TYPE=CELL:444", "TEL;TYPE=PAGER:555",
            "ADR;TYPE=HOME:;;1 Home St;Hometown;HS;11111;Homeland",
            "ADR;TYPE=WORK:;;2 Work Ave;Worktown;WS;22222;Workland",
            "URL;TYPE=HOME:home.example", "URL;TYPE=WORK:http://acme.example",
            "NOTE:Line one\\nline two",
            "PHOTO;ENCODING=b;TYPE=PNG:" + photo.Substring(0, 40), " " + photo.Substring(40),
            "END:VCARD", "" }));

        Type type = BaseDocumentForm.FindViewerType(path);
        Assert.Equal(typeof(VCardViewer), type);
        var viewer = (VCardViewer)Activator.CreateInstance(type, true);
        viewer.Open(path);

        Assert.Equal("Jane Doe", Field<Label>(viewer, "generalNameValue").Text);
        Assert.Equal("jane@acme.example", Field<LinkLabel>(viewer, "generalEmailLink").Text);
        Assert.Equal("555", Field<Label>(viewer, "generalPagerValue").Text);
        Assert.Equal(AltaNo.Transit.Strings.Pager, Field<Label>(viewer, "generalPagerLabel").Text);
        Assert.Equal("333", Field<Label>(viewer, "generalWorkFaxValue").Text);
        Assert.Equal("111", Field<Label>(viewer, "generalHomePhoneValue").Text);
        Assert.Equal("222", Field<Label>(viewer, "generalWorkPhoneValue").Text);
        Assert.Equal("", Field<TextBox>(viewer, "homeFaxBox").Text);
        Assert.Equal("Acme", Field<Label>(viewer, "generalCompanyValue").Text);
        Assert.Equal(AltaNo.Transit.Strings.Organization, Field<Label>(viewer, "generalCompanyLabel").Text);
        Assert.Equal("Dr.", Field<TextBox>(viewer, "prefixBox").Text);
        Assert.Equal(new DateTime(1980, 2, 29), Field<DateTimePicker>(viewer, "birthDatePicker").Value.Date);
        Assert.Equal("Hometown", Field<TextBox>(viewer, "homeCityBox").Text);
        Assert.Equal("HS", Field<TextBox>(viewer, "homeRegionBox").Text);
        Assert.Equal("Region", Field<Label>(viewer, "homeRegionLabel").Text);
        Assert.Equal("Research", Field<TextBox>(viewer, "workDepartmentBox").Text);
        Assert.Equal(AltaNo.Transit.Strings.Department, Field<Label>(viewer, "workDepartmentLabel").Text);
        Assert.Equal("Workland", Field<TextBox>(viewer, "workCountryBox").Text);
        Assert.Equal("Line one\nline two", Field<TextBox>(viewer, "noteBox").Text);
        PictureBox photoBox = Field<PictureBox>(viewer, "photoBox");
        Assert.Equal(new Size(12, 15), photoBox.Image.Size);

        // Clear photo: the blank "missing" picture.
        ToolStrip photoTools = Field<ToolStrip>(viewer, "photoToolStrip");
        Call(viewer, "OnPhotoToolStripItemClicked", photoTools, new ToolStripItemClickedEventArgs(photoTools.Items["Clear"]));
        Assert.Equal("Missing", photoBox.Image.Tag);

        // Add an e-mail, make it the default, remove the old default.
        vCard card = Field<vCard>(viewer, "m_pVCard");
        ListView emails = Field<ListView>(viewer, "emailList");
        Assert.NotEqual(IntPtr.Zero, emails.Handle);
        Field<TextBox>(viewer, "emailBox").Text = "jd@new.example";
        Call(viewer, "OnAddEmail", null, EventArgs.Empty);
        Assert.Equal(3, card.EmailAddresses.Count);
        emails.Items[2].Selected = true;
        Call(viewer, "OnSetDefaultEmail", null, EventArgs.Empty);
        Assert.Equal("jd@new.example [*]", emails.Items[2].Text);
        Assert.Equal("jane@acme.example", emails.Items[1].Text);
        Assert.Equal(EmailAddressType_enum.Preferred, card.EmailAddresses[2].EmailType & EmailAddressType_enum.Preferred);
        Assert.Equal(EmailAddressType_enum.NotSpecified, card.EmailAddresses[1].EmailType & EmailAddressType_enum.Preferred);
        emails.Items[2].Selected = false;
        emails.Items[1].Selected = true;
        Call(viewer, "OnRemoveEmail", null, EventArgs.Empty);
        Assert.Equal(2, card.EmailAddresses.Count);
        Assert.Equal(2, emails.Items.Count);
        Assert.Equal("jd@new.example", card.EmailAddresses[1].Email);
    }
}
