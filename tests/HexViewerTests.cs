using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using AxShockwaveFlashObjects;
using Xunit;

public class HexViewerTests
{
    private static string TempFile(string extension, byte[] contents)
    {
        string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + extension);
        File.WriteAllBytes(path, contents);
        return path;
    }

    private static T Field<T>(object owner, string name)
    {
        for (Type type = owner.GetType(); type != null; type = type.BaseType)
        {
            FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
            if (field != null)
                return (T)field.GetValue(owner);
        }
        throw new MissingFieldException(name);
    }

    [Fact]
    public void BinaryFileViewerShowsTheFileAsHexRows()
    {
        byte[] bytes = new byte[40];
        Encoding.ASCII.GetBytes("Hello, hex!").CopyTo(bytes, 0);
        for (int i = 11; i < bytes.Length; i++)
            bytes[i] = (byte)i;
        string path = TempFile(".bin", bytes);
        BinaryFileViewer viewer = new BinaryFileViewer();
        try
        {
            viewer.Open(path);
            HexEditorControl hexBox = Field<HexEditorControl>(viewer, "hexBox");

            Assert.Equal(3, hexBox.LineCount);
            Assert.Equal("00000000  48 65 6C 6C 6F 2C 20 68 65 78 21 0B 0C 0D 0E 0F  Hello, hex!.....", hexBox.GetLineText(0));
            Assert.Equal("00000020  20 21 22 23 24 25 26 27                           !\"#$%&'", hexBox.GetLineText(2));

            Assert.Equal(6, hexBox.Find(new byte[] { 0x20, 0x68 }, 0));
            Assert.Equal(6, hexBox.SelectionStart);
            Assert.Equal(2, hexBox.SelectionLength);
            Assert.True(hexBox.CanCopy());
            Assert.Equal(32, hexBox.Find(new byte[] { 0x20, 0x21 }, hexBox.SelectionStart + hexBox.SelectionLength));
            Assert.Equal(-1, hexBox.Find(new byte[] { 0x20, 0x68 }, 7));
        }
        finally
        {
            viewer.Close();
            viewer.Dispose();
            File.Delete(path);
        }
        Assert.Null(Field<HexEditorControl>(viewer, "hexBox").ByteSource);
    }

    [Fact]
    public void PeModuleViewerOpensModulesAsHex()
    {
        Assert.Equal(typeof(PeModuleViewer), BaseDocumentForm.FindViewerType("tool.EXE"));
        Assert.Equal(typeof(PeModuleViewer), BaseDocumentForm.FindViewerType("lib.dll"));
        string path = TempFile(".dll", new byte[] { 0x4D, 0x5A, 0x90, 0x00 });
        PeModuleViewer viewer = new PeModuleViewer();
        try
        {
            viewer.Open(path);
            Assert.True(viewer.SupportsResourceEdit);
            Assert.True(viewer.SupportsCopy);
            Assert.Equal(path, viewer.OpenFilePath);
            HexEditorControl hexBox = Field<HexEditorControl>(viewer, "hexBox");
            Assert.Equal("00000000  4D 5A 90 00                                      MZ..", hexBox.GetLineText(0));
        }
        finally
        {
            viewer.Close();
            viewer.Dispose();
            File.Delete(path);
        }
    }

    [Fact]
    public void MemoryViewEditsItsBytesAndReportsChanges()
    {
        ByteList store = new ByteList();
        store.AddRange(new byte[] { 1, 2, 3, 4 });
        IMemoryAccess memory = new MemoryView(store);
        int changed = 0, refreshed = 0;
        memory.AddChanged(delegate { changed++; });
        memory.AddRefreshed(delegate { refreshed++; });

        memory.WriteByte(1, 9);
        memory.InsertBytes(2, new byte[] { 7, 8 });
        memory.DeleteBytes(0, 1);

        Assert.Equal(new byte[] { 9, 7, 8, 3, 4 }, store.ToArray());
        Assert.Equal(7, memory.ReadByte(1));
        Assert.Equal(5, ((MemoryView)memory).GetLength());
        Assert.True(((MemoryView)memory).HasChanges());
        Assert.Equal(3, changed);
        Assert.Equal(2, refreshed);

        ICharByteConverter mapper = new PrintableCharMapper();
        Assert.Equal('.', mapper.ToPrintableChar(0x0A));
        Assert.Equal('.', mapper.ToPrintableChar(0x85));
        Assert.Equal('A', mapper.ToPrintableChar(0x41));
        Assert.Equal(0x41, mapper.ToByteValue('A'));
    }

    [Fact]
    public void FlashViewerShowsTheMoviesNameAndSize()
    {
        Assert.Equal(typeof(FlashViewer), BaseDocumentForm.FindViewerType("intro.swf"));
        string path = TempFile(".swf", new byte[] { 0x46, 0x57, 0x53, 0x0A, 0x10, 0, 0, 0 });
        FlashViewer viewer = new FlashViewer();
        try
        {
            viewer.Open(path);
            AxShockwaveFlash flash = Field<AxShockwaveFlash>(viewer, "flash1");
            Assert.Equal(path, flash.Movie);
            Assert.True(flash.Loop);
            Assert.Equal(Path.GetFileName(path) + "\n8 bytes", flash.Text);
        }
        finally
        {
            viewer.Dispose();
            File.Delete(path);
        }
    }

    [Fact]
    public void ArchiveShellsServeTheirExtensions()
    {
        Assert.Equal(typeof(DebArchiveView), BaseDocumentForm.FindViewerType("package.deb"));
        Assert.Equal(typeof(XpiViewer), BaseDocumentForm.FindViewerType("addon.XPI"));
        string path = TempFile(".deb", Encoding.ASCII.GetBytes("!<arch>\n"));
        using (DebArchiveView viewer = new DebArchiveView())
        {
            viewer.Open(path);
            Assert.Equal(path, viewer.FilePath);
            viewer.Close();
            Assert.Null(viewer.FilePath);
        }
        File.Delete(path);
    }
}
