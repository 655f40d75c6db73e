/*
 * A tar entry for SourceView: SharpZipLib's TarEntry under the method names SourceView calls, with
 * the path of the file it was made from. The mode and link target are the header's own fields.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Tar;

internal class TargetView : TarEntry
{
    private string file;

    public TargetView(TarHeader header, string file) : base(header)
    {
        this.file = file;
    }

    /// <summary>
    /// An entry for the file or folder at path, named by its path as the package names it.
    /// </summary>
    public static TargetView CreateFromFile(string path)
    {
        return new TargetView(TarEntry.CreateEntryFromFile(path).TarHeader, path);
    }

    public string GetName() { return Name; }
    public void SetName(string value) { Name = value; }
    public new bool IsDirectory() { return file != null ? Directory.Exists(file) : base.IsDirectory; }
    public string GetFile() { return file; }
    public int GetMode() { return TarHeader.Mode; }
    public void SetMode(int value) { TarHeader.Mode = value; }
    public string GetUserName() { return UserName; }
    public void SetUserName(string value) { UserName = value; }
    public int GetUserId() { return UserId; }
    public void SetUserId(int value) { UserId = value; }
    public string GetLinkTarget() { return TarHeader.LinkName; }
    public void SetLinkTarget(string value) { TarHeader.LinkName = value; }
    public void SetSize(long value) { Size = value; }

    public new object Clone()
    {
        return new TargetView((TarHeader)TarHeader.Clone(), file);
    }

    /// <summary>
    /// The entries of the folder's files and folders; inside PermissionScope they take its values.
    /// </summary>
    public new TargetView[] GetDirectoryEntries()
    {
        string[] paths = Directory.GetFileSystemEntries(file);
        TargetView[] result = new TargetView[paths.Length];
        for (int i = 0; i < paths.Length; i++)
        {
            result[i] = CreateFromFile(paths[i]);
            PermissionScope.Apply(result[i]);
        }
        return result;
    }
}
