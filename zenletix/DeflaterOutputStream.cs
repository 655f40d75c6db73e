/*
 * ZipEntryWriter's base: SharpZipLib's DeflaterOutputStream under the names the writer calls, with
 * the password that turns on classic PKZIP encryption of the data it writes.
 */
using System.IO;
using ICSharpCode.SharpZipLib.Encryption;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.Zip.Compression;

internal class DeflaterOutputStream : ICSharpCode.SharpZipLib.Zip.Compression.Streams.DeflaterOutputStream
{
    private string password;

    public DeflaterOutputStream(Stream stream, Deflater deflater) : base(stream, deflater)
    {
    }

    protected Stream baseOutputStream
    {
        get { return baseOutputStream_; }
    }

    protected Deflater deflater
    {
        get { return deflater_; }
    }

    public string GetPassword()
    {
        return password;
    }

    public void SetPassword(string value)
    {
        password = value;
    }

    /// <summary>
    /// Sets up the encryptor that EncryptBlock and the deflate output run through.
    /// </summary>
    protected void InitializePassword(string value)
    {
        byte[] key = PkzipClassic.GenerateKeys(ZipStrings.ConvertToArray(value));
        cryptoTransform_ = new PkzipClassicManaged().CreateEncryptor(key, null);
    }
}
