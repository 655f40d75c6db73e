/*
 * Accepts a path that passes the inherited pattern check and whose file length and last write time
 * both lie in inclusive ranges. Each constructor sets only the bounds it takes. The others stay 0
 * to long.MaxValue and DateTime.MinValue to MaxValue, so they let every file through.
 */
using System;
using System.IO;
sealed class FileSizeDateFilter : PathFilter {
long minSize;
long maxSize = long.MaxValue;
DateTime minDate = DateTime.MinValue;
DateTime maxDate = DateTime.MaxValue;
public FileSizeDateFilter(string patterns, long min, long max) : base(patterns) {
SetMinSize(min);
SetMaxSize(max);
}
public FileSizeDateFilter(string patterns, DateTime min, DateTime max) : base(patterns) {
SetMinDate(min);
SetMaxDate(max);
}
public FileSizeDateFilter(string patterns, long min, long max, DateTime minTime, DateTime maxTime) : base(patterns) {
SetMinSize(min);
SetMaxSize(max);
SetMinDate(minTime);
SetMaxDate(maxTime);
}
public override bool IsValid(string path) {
bool valid = base.IsValid(path);
if (!valid) {
return valid;
}
FileInfo info = new FileInfo(path);
// LastWriteTime is local time, so the date bounds should be local too. A missing file makes
// FileInfo.Length throw.
valid = GetMinSize() <= info.Length && GetMaxSize() >= info.Length && GetMinDate() <= info.LastWriteTime && GetMaxDate() >= info.LastWriteTime;
return valid;
}
public long GetMinSize() {
return minSize;
}
public void SetMinSize(long value) {
// The minimum is checked against the current maximum. In the constructors the minimum is set
// first, against the wide default, and the maximum is then checked against it.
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
public DateTime GetMinDate() {
return minDate;
}
public void SetMinDate(DateTime value) {
// Setting minDate later than maxDate throws. Setting both in ascending order always works from the
// defaults.
if (value > maxDate) {
throw new ArgumentOutOfRangeException(StringDecoder.Lookup(1450702527), StringDecoder.Lookup(1450656939));
}
minDate = value;
}
public DateTime GetMaxDate() {
return maxDate;
}
public void SetMaxDate(DateTime value) {
if (minDate > value) {
throw new ArgumentOutOfRangeException(StringDecoder.Lookup(1450702527), StringDecoder.Lookup(1450656897));
}
maxDate = value;
}
}
