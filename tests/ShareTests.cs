using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using Xunit;

// The share targets' forms, made by their report sources as the editor's send button makes them,
// against the stand-in servers on this machine (Debian's aiosmtpd, stubs/FlickrService).
[Collection("image editor")]
public class ShareTests
{
    private static int FreePort()
    {
        var probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint) probe.LocalEndpoint).Port;
        probe.Stop();
        return port;
    }

    private static string Picture(string folder)
    {
        Directory.CreateDirectory(folder);
        string path = Path.Combine(folder, "shot.png");
        using (var picture = new Bitmap(40, 30))
        {
            using (Graphics g = Graphics.FromImage(picture))
                g.Clear(Color.OrangeRed);
            picture.Save(path, ImageFormat.Png);
        }
        return path;
    }

    private static T Control<T>(Form form, string name) where T : Control
    {
        return (T) form.Controls.Find(name, true)[0];
    }

    private static void WaitFor(Func<bool> done)
    {
        var waited = Stopwatch.StartNew();
        while (!done() && waited.ElapsedMilliseconds < 20000)
            Application.DoEvents();
    }

    [Fact]
    public void ShareTargetsMakeTheirFormsForAFileNameWithoutExtension()
    {
        using (Form mail = new DocumentFormFactory().CreateForm("shot", new List<string>(), new NameValueCollection()))
            Assert.IsType<MailSendForm>(mail);
        using (Form upload = new ImageFormFactory().CreateForm("shot", new List<string>(), new NameValueCollection()))
            Assert.IsType<UploadForm>(upload);
    }

    [Fact]
    public void MailSendFormSendsThePictureToTheSmtpServerOfTheSettings()
    {
        string folder = Path.Combine(Path.GetTempPath(), "zenletix-mail-" + Guid.NewGuid().ToString("N"));
        string path = Picture(folder);
        int port = FreePort();
        var smtp = Process.Start(new ProcessStartInfo("/usr/bin/python3",
            "-m aiosmtpd -n -l 127.0.0.1:" + port + " -c aiosmtpd.handlers.Mailbox " + Path.Combine(folder, "box")) { UseShellExecute = false });
        try
        {
            WaitFor(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
            SettingsStore.Write<string>("EmailSender", "me@mail.example");
            SettingsStore.Write<string>("SmtpServer", "127.0.0.1");
            SettingsStore.Write<int>("SmtpPort", port);
            SettingsStore.Write<bool>("SmtpSsl", false);
            // The settings window reads the store once, when it is first made (as at the program's start).
            typeof(SettingsForm).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);

            Form form = new DocumentFormFactory().CreateForm(path, new List<string>(), new NameValueCollection());
            form.Show();
            Control<ComboBox>(form, "cbAccount").Text = "friend";
            Control<TextBox>(form, "tbAdditionalReceivers").Text = "the picture";
            Control<Button>(form, "btnSend").PerformClick();
            RichTextBox status = Control<RichTextBox>(form, "rtbStatus");
            WaitFor(() => status.Text.Contains("Done.") || status.Text.Contains("Exception"));
            form.Close();
            Assert.EndsWith("Done.", status.Text);

            string message = File.ReadAllText(Directory.GetFiles(Path.Combine(folder, "box", "new")).Single());
            Assert.Contains("To: friend@mail.example", message);
            // The attachment part: its headers, a blank line, then the base64 lines up to the boundary.
            string part = message.Substring(message.IndexOf("filename=shot.png"));
            part = part.Substring(part.IndexOf("\n\n"));
            string base64 = new string(part.Substring(0, part.IndexOf("--")).Where(c => !char.IsWhiteSpace(c)).ToArray());
            Assert.Equal(File.ReadAllBytes(path), Convert.FromBase64String(base64));
        }
        finally
        {
            smtp.Kill();
            smtp.WaitForExit();
            Directory.Delete(folder, true);
        }
    }

    [Fact]
    public void UploadFormGetsATokenAndUploadsThePictureWithItsDescription()
    {
        string folder = Path.Combine(Path.GetTempPath(), "zenletix-flickr-" + Guid.NewGuid().ToString("N"));
        string path = Picture(folder);
        string url = "http://127.0.0.1:" + FreePort() + "/services/";
        using (var service = new FlickrService.FlickrServer(url, "YOUR_FLICKR_API_KEY", "YOUR_FLICKR_SHARED_SECRET", Path.Combine(folder, "photos")))
        {
            FlickrNet.FlickrSettings.Default.BaseUrl = url;
            RegistryKey key = Registry.CurrentUser.CreateSubKey(Defaults.LabelText);
            key.DeleteValue("FlickrToken", false);
            key.Close();

            Form form = new ImageFormFactory().CreateForm(path, new List<string>(), new NameValueCollection());
            form.Show();
            Control<TextBox>(form, "comentTexBox").Text = "red square";
            // The user in the authorization dialog: Authorize, open the grant page it shows, Done.
            User.Answer(f => f is FlickrAuthForm, auth =>
            {
                Control<Button>(auth, "authorizeBtn").PerformClick();
                new WebClient().DownloadString(Control<TextBox>(auth, "urlTextBox").Text);
                Control<Button>(auth, "doneBtn").PerformClick();
            });
            Control<Button>(form, "aceptBtn").PerformClick();
            Button close = Control<Button>(form, "canceBtn");
            WaitFor(() => close.Text == "Close");
            string link = Control<RichTextBox>(form, "textBox").Text;
            form.Close();

            string id = link.Substring(link.IndexOf("?id=") + 4);
            Assert.Equal(File.ReadAllBytes(path), File.ReadAllBytes(service.GetPhotoPath(id)));
            // The title is the name up to its extension, after the last backslash (none here).
            Assert.Equal(path.Substring(0, path.Length - 4) + "\nred square\n", File.ReadAllText(Path.Combine(folder, "photos", id + ".txt")));
        }
        Directory.Delete(folder, true);
    }
}
