/*
 * Accepts a path only when it passes the inherited pattern check and the file's length lies within
 * an inclusive size range.
 */
using System;
using System.IO;
sealed class FileSizeFilter : PathFilter {
long minSize;
long maxSize = long.MaxValue;
public FileSizeFilter(string patterns, long min, long max) : base(patterns) {
SetMinSize(min);
SetMaxSize(max);
}
public override bool IsValid(string path) {
bool valid = base.IsValid(path);
if (valid) {
// FileInfo.Length throws FileNotFoundException when the file does not exist. A path that fails the
// pattern check never gets that far.
FileInfo info = new FileInfo(path);
long length = info.Length;
// Both bounds are inclusive: with min 10 and max 20, lengths 10 and 20 pass.
valid = GetMinSize() <= length && !(GetMaxSize() < length);
}
return valid;
}
public long GetMinSize() {
return minSize;
}
public void SetMinSize(long value) {
// The new minimum must be non-negative and no greater than the current maximum. The constructor
// sets it against the default long.MaxValue, then checks the maximum against it, so min 10 with
// max 5 throws from SetMaxSize.
if (value < 0L || maxSize < value) {
throw new ArgumentOutOfRangeException(StringDecoder.Lookup(1450702527));
}
minSize = value;
}
public long GetMaxSize() {
return maxSize;
}
public void SetMaxSize(long value) {
if (value < 0L || minSize > value) {
throw new ArgumentOutOfRangeException(StringDecoder.Lookup(1450702527));
}
maxSize = value;
}
}
