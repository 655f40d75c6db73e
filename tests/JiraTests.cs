using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Windows.Forms;
using JiraStandIn;
using Microsoft.Win32;
using Xunit;

// The Jira share target as the editor's send button reaches it: QbFormFactory makes the
// JiraAttachmentForm, whose fields are filled and whose buttons are pressed by calling their click
// handlers; it talks to the JIRA stand-in server (stubs/JiraServer) on this machine.
public class JiraTests
{
    private static T Field<T>(object owner, string name)
    {
        return (T) owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
    }

    private static void Press(Form form, string handler)
    {
        form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(form, new object[] { null, EventArgs.Empty });
    }

    private static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint) probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    private static string Picture(byte[] bytes)
    {
        string folder = Path.Combine(Path.GetTempPath(), "jira-test-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        string path = Path.Combine(folder, "shot.png");
        File.WriteAllBytes(path, bytes);
        return path;
    }

    private static Form Open(string picture, List<string> texts, NameValueCollection values)
    {
        ReportSource target = new QbFormFactory();
        return target.CreateForm(picture, texts, values);
    }

    // Presses Submit and lets the form's worker thread report back through Invoke until the upload ends.
    private static void Submit(Form form)
    {
        Press(form, "btnSubmit_Click");
        var waited = Stopwatch.StartNew();
        while (!(Field<bool>(form, "_isFinished") && Field<Button>(form, "btnCancel").Enabled) && waited.ElapsedMilliseconds < 20000)
            Application.DoEvents();
        Application.DoEvents();
    }

    [Fact]
    public void TokenPathAttachesThePictureAndCommentsBySoap()
    {
        byte[] bytes = { 0x89, 0x50, 0x4E, 0x47, 1, 2, 3, 250 };
        using (var server = new JiraServer(FreePort()))
        {
            server.AddToken("session-token", "fred");
            server.AddIssue("ZEN-7", "10007");
            // The session values a start-up link carries (UrlParser's names are hidden strings).
            var values = new NameValueCollection();
            values[StringDecoder.Lookup(1450673759)] = StringDecoder.Lookup(1450680942);
            values[StringDecoder.Lookup(1450680953)] = "fred";
            values[StringDecoder.Lookup(1450680900)] = server.BaseUrl;
            values[StringDecoder.Lookup(1450680911)] = "ZEN-7";
            values[StringDecoder.Lookup(1450680841)] = "session-token";
            Form form = Open(Picture(bytes), new List<string> { "Save fails", "on exit" }, values);
            IntPtr handle = form.Handle;
            Submit(form);
            string status = Field<RichTextBox>(form, "txtStatus").Text;
            form.Dispose();

            Assert.Equal(new[] { "POST /" + StringDecoder.Lookup(1450681031) + " addBase64EncodedAttachmentsToIssue",
                                 "POST /" + StringDecoder.Lookup(1450681031) + " addComment" }, server.GetRequests());
            JiraAttachment attachment = Assert.Single(server.Attachments);
            Assert.Equal("ZEN-7", attachment.IssueKey);
            Assert.EndsWith("shot.png", attachment.FileName);
            Assert.Equal(bytes, attachment.Data);
            JiraComment comment = Assert.Single(server.Comments);
            Assert.Equal("ZEN-7", comment.IssueKey);
            Assert.Equal("session-token", comment.Token);
            string newline = StringDecoder.Lookup(1450688158);
            Assert.Equal("Save fails" + newline + "on exit" + newline, comment.Body);
            Assert.Contains(server.BaseUrl + StringDecoder.Lookup(1450680777) + "ZEN-7", status);
        }
    }

    [Fact]
    public void LoginPathLooksUpTheIssuePostsTheFileAndComments()
    {
        byte[] bytes = new byte[3000];
        new Random(4).NextBytes(bytes);
        using (var server = new JiraServer(FreePort()))
        {
            server.AddUser("fred", "s3cret");
            server.AddIssue("ZEN-42", "10042");
            Form form = Open(Picture(bytes), new List<string>(), new NameValueCollection());
            form.Show();
            Field<ComboBox>(form, "cbxProfile").Text = string.Empty;
            Field<TextBox>(form, "txtBaseUrl").Text = server.BaseUrl;
            Field<TextBox>(form, "txtUsername").Text = "fred";
            Field<TextBox>(form, "txtPassword").Text = "s3cret";
            Field<TextBox>(form, "txtIssueKey").Text = "ZEN-42";
            Field<TextBox>(form, "txtDescription").Text = "Attached the screen";
            Assert.True(Field<Button>(form, "btnSubmit").Enabled);
            Submit(form);
            string status = Field<RichTextBox>(form, "txtStatus").Text;
            form.Dispose();

            string soap = "POST /" + StringDecoder.Lookup(1450681031);
            string upload = "/" + StringDecoder.Lookup(1450681019) + "10042"
                + StringDecoder.Lookup(1450680989) + "fred" + StringDecoder.Lookup(1450680689) + "s3cret";
            Assert.Equal(new[] { soap + " login", soap + " getIssue", "POST " + upload + " upload", soap + " addComment" },
                server.GetRequests());
            JiraAttachment attachment = Assert.Single(server.Attachments);
            Assert.Equal("ZEN-42", attachment.IssueKey);
            Assert.Equal(upload, attachment.RawUrl);
            Assert.Equal(StringDecoder.Lookup(1450681002), attachment.FieldName);
            Assert.EndsWith("shot.png", attachment.FileName);
            Assert.Equal(bytes, attachment.Data);
            JiraComment comment = Assert.Single(server.Comments);
            Assert.Equal("ZEN-42", comment.IssueKey);
            Assert.Equal("Attached the screen", comment.Body);
            Assert.Contains(server.BaseUrl + StringDecoder.Lookup(1450680777) + "ZEN-42", status);
        }
    }

    [Fact]
    public void ASavedLoginProfileComesBackWithItsPasswordKeptInRot13()
    {
        string name = "profile-" + Guid.NewGuid().ToString("N");
        Form form = Open(Picture(new byte[] { 1 }), new List<string>(), new NameValueCollection());
        Field<ComboBox>(form, "cbxProfile").Text = name;
        Field<TextBox>(form, "txtBaseUrl").Text = "http://127.0.0.1:9/";
        Field<TextBox>(form, "txtUsername").Text = "wilma";
        Field<TextBox>(form, "txtPassword").Text = "Pebbles42";
        Field<TextBox>(form, "txtIssueKey").Text = "ZEN-9";
        Press(form, "btnSaveProfile_Click");
        form.Dispose();

        string profilesPath = Defaults.LabelText + "\\" + StringDecoder.Lookup(1450681282);
        using (RegistryKey saved = Registry.CurrentUser.OpenSubKey(profilesPath + "\\" + name))
        {
            Assert.Equal("wilma", saved.GetValue(StringDecoder.Lookup(1450681254)));
            Assert.Equal(Rot13Text.Rotate13("Pebbles42"), saved.GetValue(StringDecoder.Lookup(1450681269)));
            Assert.NotEqual("Pebbles42", saved.GetValue(StringDecoder.Lookup(1450681269)));
        }

        // Saved as the default profile: a new form selects it and fills the login fields from it.
        Form again = Open(Picture(new byte[] { 1 }), new List<string>(), new NameValueCollection());
        try
        {
            Assert.Equal(name, Field<ComboBox>(again, "cbxProfile").Text);
            Assert.Equal("http://127.0.0.1:9/", Field<TextBox>(again, "txtBaseUrl").Text);
            Assert.Equal("wilma", Field<TextBox>(again, "txtUsername").Text);
            Assert.Equal("Pebbles42", Field<TextBox>(again, "txtPassword").Text);
        }
        finally
        {
            again.Dispose();
            using (RegistryKey profiles = Registry.CurrentUser.OpenSubKey(profilesPath, true))
                profiles.DeleteSubKeyTree(name);
        }
    }
}
