using System.Security.Cryptography;

/// <summary>
/// The program's own copy of SharpZipLib's compression method enum: the zip classes use it and cast
/// it where they hand it to the package's ZipEntry.
/// </summary>
internal enum CompressionMethod
{
	Stored = 0,
	Deflated = 8,
	Deflate64 = 9,
	BZip2 = 11,
	WinZipAES = 99
}
