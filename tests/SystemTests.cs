using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Xunit;

// Key paths and value names of the association classes are hidden strings: StringDecoder.Lookup
// gives placeholders ("s" + id), so every formatted path is the placeholder itself.
public class SystemTests
{
    private static string L(int id)
    {
        return StringDecoder.Lookup(id);
    }

    [Fact]
    public void RegistersFileTypesTakesTheUserDefaultAndUndoesBoth()
    {
        string app = "ZenTestApp" + Guid.NewGuid().ToString("N");
        string userKey = L(1450674101);
        using (RegistryKey key = Registry.CurrentUser.CreateSubKey(userKey))
        {
            key.SetValue(null, "Other.Prog");
        }
        try
        {
            using (ShellNotifier notifier = ShellNotifier.Create("Zen.", app))
            {
                // The Windows version test sends other systems to ShellNotifier's own registry path.
                Assert.Equal(Environment.OSVersion.Platform == PlatformID.Win32NT, notifier is ApplicationAssociationRegistrar);
            }
            using (ShellNotifier notifier = ShellNotifier.Create("Zen.", app))
            {
                notifier.RegisterFileTypes("Software", "zen.ico", "zen.exe \"%1\"", "Zen", "Zen viewer", new[]
                {
                    new ShellNotifier.FileTypeInfo(".zxt", "Zen text", "zen.ico,1", "zen.exe \"%1\"", "zen.exe /edit \"%1\"", true)
                });
                using (RegistryKey shared = Registry.LocalMachine.OpenSubKey(L(1450674028)))
                {
                    Assert.Equal(L(1450672327), shared.GetValue(app));
                }
                using (RegistryKey assoc = Registry.LocalMachine.OpenSubKey(L(1450672273)))
                {
                    Assert.Equal("Zen..ZXT", assoc.GetValue(".zxt"));
                }

                Assert.False(notifier.IsDefault(".zxt"));
                notifier.SetDefault(".zxt", true);
                Assert.True(notifier.IsDefault(".zxt"));
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(userKey))
                {
                    Assert.Equal("Other.Prog", key.GetValue(L(1450674083)));
                }

                notifier.Unregister();
                Assert.False(notifier.IsDefault(".zxt"));
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(userKey))
                {
                    Assert.Equal("Other.Prog", key.GetValue(null));
                }
                using (RegistryKey shared = Registry.LocalMachine.OpenSubKey(L(1450674028)))
                {
                    Assert.Null(shared.GetValue(app));
                }
            }

            string progId = "Zen.Test" + Guid.NewGuid().ToString("N");
            string extension = L(1450677092) + "zxt" + Guid.NewGuid().ToString("N");
            Registry.ClassesRoot.CreateSubKey(progId).Close();
            using (RegistryKey key = Registry.ClassesRoot.CreateSubKey(extension))
            {
                key.SetValue(string.Empty, progId);
            }
            ClassesRootCleaner.DeleteClassKey(progId);
            Assert.Null(Registry.ClassesRoot.OpenSubKey(progId));
            Assert.Null(Registry.ClassesRoot.OpenSubKey(extension));
        }
        finally
        {
            Registry.CurrentUser.DeleteSubKeyTree(userKey, false);
            foreach (int id in new[] { 1450672377, 1450672327, 1450672350, 1450672308, 1450672273, 1450674101 })
            {
                Registry.LocalMachine.DeleteSubKeyTree(L(id), false);
            }
        }
    }

    [Fact]
    public void TransfersOverASocketAndLogsEachDirection()
    {
        TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        string received = null;
        Thread server = new Thread(() =>
        {
            using (Socket peer = listener.AcceptSocket())
            {
                peer.Send(Encoding.ASCII.GetBytes("220 ready\r\n"));
                byte[] line = new byte[64];
                int count = 0;
                while (count < 8)
                {
                    count += peer.Receive(line, count, line.Length - count, SocketFlags.None);
                }
                received = Encoding.ASCII.GetString(line, 0, count);
                peer.Send(Encoding.ASCII.GetBytes("12345"));
            }
        });
        server.Start();

        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
        SocketConnection connection = new SocketConnection(socket);
        connection.Connect(((IPEndPoint)listener.LocalEndpoint));
        string flushed = null;
        SocketSession session = new SocketSession(socket, (sender, e) => flushed = e.GetName());
        session.SetSessionId("7");
        connection.SetLogger(session);

        Assert.Equal("220 ready", connection.ReadResponse());
        connection.SendLine("USER z");

        MemoryStream data = new MemoryStream();
        TransferStatus status = TransferStatus.Error;
        long bytes = 0;
        ManualResetEvent done = new ManualResetEvent(false);
        // A limit equal to the length still takes the whole stream.
        connection.BeginReceiveStream(data, 5, 5, null, (s, n, x, state) => { status = s; bytes = n; done.Set(); });
        Assert.True(done.WaitOne(5000));
        server.Join(5000);
        listener.Stop();

        Assert.Equal("USER z\r\n", received);
        Assert.Equal(TransferStatus.Ok, status);
        Assert.Equal(5, bytes);
        Assert.Equal("12345", Encoding.ASCII.GetString(data.ToArray()));
        TypedValue[] entries = session.GetEntries();
        Assert.Equal(3, entries.Length);
        Assert.Equal(EntryKind.FtpServer, entries[0].Kind());
        Assert.Equal("220 ready", entries[0].Name());
        Assert.Equal(EntryKind.FtpClient, entries[1].Kind());
        Assert.Equal("USER z\r\n", entries[1].Name());
        Assert.Equal(EntryKind.FtpServer, entries[2].Kind());
        Assert.Equal(5, entries[2].Size());
        session.Flush();
        Assert.Contains("127.0.0.1", flushed);
        Assert.Contains(L(1450651285) + L(1450650905) + "USER z", flushed);
        Assert.Throws<TransferException>(() => connection.ReadResponse());
        connection.Close();
    }

    [Fact]
    public void IniFileAndTheInstanceMutexReachKernel32OnlyOnWindows()
    {
        string path = Path.Combine(Path.GetTempPath(), "zen-" + Guid.NewGuid().ToString("N") + ".ini");
        IniFile ini = new IniFile(path);
        if (Environment.OSVersion.Platform == PlatformID.Win32NT)
        {
            ini.WriteValue("Main", "Size", "12");
            Assert.Equal("12", ini.ReadValue("Main", "Size"));
            Assert.Equal("x", ini.ReadValueOrDefault("Main", "None", "x"));
            Assert.NotEqual(IntPtr.Zero, NativeMethods2.CreateSingleInstanceMutex());
            File.Delete(path);
        }
        else
        {
            Assert.Throws<DllNotFoundException>(() => ini.WriteValue("Main", "Size", "12"));
            Assert.Throws<DllNotFoundException>(() => ini.ReadValue("Main", "Size"));
            Assert.False(File.Exists(path));
            // Mono finds a library for "kernel32.dll" but no CreateMutex in it.
            Exception mutex = Record.Exception(() => NativeMethods2.CreateSingleInstanceMutex());
            Assert.True(mutex is DllNotFoundException || mutex is EntryPointNotFoundException);
        }
    }
}
