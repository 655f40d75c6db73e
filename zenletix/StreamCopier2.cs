/*
 * Static helpers that move bytes between streams. Every method checks its arguments first, then
 * loops on Stream.Read, because one Read may return fewer bytes than asked for. The progress
 * variant raises a LogEventHandler callback at the start, every time the interval passes, and at
 * the end. The callback's answer can stop the copy early.
 */
using System;
using System.IO;
using ICSharpCode.SharpZipLib.Core;
sealed class StreamCopier2 {
public static void ReadFully(Stream stream, byte[] buffer) {
ReadFully(stream, buffer, 0, buffer.Length);
}
/// <summary>
/// The buffer must have count bytes of room from offset. A Read returning 0 before count bytes
/// arrive throws EndOfStreamException, so success means the range was filled exactly.
/// </summary>
public static void ReadFully(Stream stream, byte[] buffer, int offset, int count) {
if (stream == null) {
throw new ArgumentNullException(StringDecoder.Lookup(1450672840));
} else if (buffer == null) {
throw new ArgumentNullException(StringDecoder.Lookup(1450657667));
} else if (offset < 0 || offset > buffer.Length) {
throw new ArgumentOutOfRangeException(StringDecoder.Lookup(1450691715));
} else if (count < 0 || offset + count > buffer.Length) {
throw new ArgumentOutOfRangeException(StringDecoder.Lookup(1450673107));
}
while (count > 0) {
int read = stream.Read(buffer, offset, count);
if (read <= 0) {
throw new EndOfStreamException();
}
offset += read;
count -= read;
}
}
/// <summary>
/// A buffer shorter than 128 bytes is rejected. Copying runs until Read returns 0, then flushes the
/// destination. Neither stream is closed or repositioned.
/// </summary>
public static void CopyStream(Stream source, Stream destination, byte[] buffer) {
if (source == null) {
throw new ArgumentNullException(StringDecoder.Lookup(1450701517));
} else if (destination == null) {
throw new ArgumentNullException(StringDecoder.Lookup(1450656919));
} else if (buffer == null) {
throw new ArgumentNullException(StringDecoder.Lookup(1450657667));
} else if (buffer.Length < 128) {
throw new ArgumentException(StringDecoder.Lookup(1450658665), StringDecoder.Lookup(1450657667));
}
bool copying = true;
while (copying) {
int read = source.Read(buffer, 0, buffer.Length);
if (read > 0) {
destination.Write(buffer, 0, read);
} else {
destination.Flush();
break;
}
}
}
public static void CopyStreamWithProgress(Stream source, Stream destination, byte[] buffer, LogEventHandler handler, TimeSpan interval, object sender, string name) {
// -1 means no fixed total, so the total is taken from the source when it can seek.
CopyStreamWithProgress(source, destination, buffer, handler, interval, sender, name, -1L);
}
public static void CopyStreamWithProgress(Stream source, Stream destination, byte[] buffer, LogEventHandler handler, TimeSpan interval, object sender, string name, long fixedTarget) {
if (source == null) {
throw new ArgumentNullException(StringDecoder.Lookup(1450701517));
} else if (destination == null) {
throw new ArgumentNullException(StringDecoder.Lookup(1450656919));
} else if (buffer == null) {
throw new ArgumentNullException(StringDecoder.Lookup(1450657667));
} else if (buffer.Length < 128) {
throw new ArgumentException(StringDecoder.Lookup(1450658665), StringDecoder.Lookup(1450657667));
} else if (handler == null) {
throw new ArgumentNullException(StringDecoder.Lookup(1450658627));
}
bool copying = true;
DateTime lastReport = DateTime.Now;
long processed = 0L;
long target = 0L;
// The target is fixedTarget when it is zero or more. Otherwise it is the remaining length of a
// seekable source, or 0 when that is unknown.
if (fixedTarget >= 0L) {
target = fixedTarget;
} else if (source.CanSeek) {
target = source.Length - source.Position;
}
ProgressEventArgs args = new ProgressEventArgs(name, processed, target);
// The first report always goes out, showing 0 bytes processed.
handler.Invoke(sender, args);
bool reported = true;
while (copying) {
int read = source.Read(buffer, 0, buffer.Length);
if (read > 0) {
processed += read;
reported = false;
destination.Write(buffer, 0, read);
} else {
destination.Flush();
copying = false;
}
// With a 1-second interval and a 2.5-second copy, reports go out at the start, after about 1 and 2
// seconds, and at the end.
if (DateTime.Now - lastReport > interval) {
reported = true;
lastReport = DateTime.Now;
args = new ProgressEventArgs(name, processed, target);
handler.Invoke(sender, args);
// The value of args.ContinueRunning after the handler runs decides whether copying continues. False ends the
// loop without a flush.
copying = args.ContinueRunning;
}
}
// The closing report is sent only when bytes arrived after the last timed report, so the final
// count is not repeated.
if (!reported) {
args = new ProgressEventArgs(name, processed, target);
handler.Invoke(sender, args);
}
}
}
