/*
 * The zip, tar and stream classes name SharpZipLib's types under names of their own. These aliases
 * point those names at the package (ICSharpCode.SharpZipLib 1.4.2) for every file of the program.
 * ArchiveException is aliased in each file that throws it, as ImageArchiveViewer.cs has its own.
 * CompressionMethod.cs is the program's own copy of the package's enum: the zip classes use it and
 * cast it where they hand it to the package's ZipEntry.
 */
global using Crc32 = ICSharpCode.SharpZipLib.Checksum.Crc32;
global using Deflater = ICSharpCode.SharpZipLib.Zip.Compression.Deflater;
