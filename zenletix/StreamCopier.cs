/*
 * Decompresses or compresses data one byte at a time with SharpZipLib BZip2, then disposes the
 * uncompressed stream the caller passed in.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.BZip2;

internal sealed class StreamCopier {
	public static void CopyStream(Stream source, Stream destination) {
		if (source == null) {
			throw new ArgumentNullException(StringDecoder.Lookup(1450655875));
		}
		if (destination == null) {
			throw new ArgumentNullException(StringDecoder.Lookup(1450655890));
		}
		// The caller's destination is disposed when copying ends, even if a read or write throws.
		using (destination) {
			using (BZip2InputStream reader = new BZip2InputStream(source)) {
				int value = reader.ReadByte();
				// ReadByte returns -1 at the end of the decompressed data, which ends the loop.
				while (value != -1) {
					destination.WriteByte((byte)value);
					value = reader.ReadByte();
				}
			}
		}
	}

	public static void CopyStreamEncoded(Stream source, Stream destination, int level) {
		if (source == null) {
			throw new ArgumentNullException(StringDecoder.Lookup(1450655875));
		}
		if (destination == null) {
			throw new ArgumentNullException(StringDecoder.Lookup(1450655890));
		}
		using (source) {
			// Disposing the writer after the loop flushes and finishes the compressed output.
			using (BZip2OutputStream writer = new BZip2OutputStream(destination, level)) {
				for (int value = source.ReadByte(); value != -1; value = source.ReadByte()) {
					writer.WriteByte((byte)value);
				}
			}
		}
	}
}
