using System.Security.Cryptography;
using SevenZip;

internal enum CompressionMethod
{
	Stored = 0,
	Deflated = 8,
	Deflate64 = 9,
	BZip2 = 11,
	WinZipAES = 99
}
