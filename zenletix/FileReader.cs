using System.IO;
using System.Text;

/// <summary>
/// Reads a whole text file. A byte order mark at the start picks the encoding; without one the
/// given encoding is used.
/// </summary>
internal static class FileReader
{
    public static string Read(string path, Encoding encoding)
    {
        using (StreamReader reader = new StreamReader(path, encoding, true))
        {
            return reader.ReadToEnd();
        }
    }
}
