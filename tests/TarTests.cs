using System;
using System.IO;
using Xunit;

public class TarTests
{
    private static string L(int id)
    {
        return StringDecoder.Lookup(id);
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
