/*
 * Applies a PatternFilter to the full form of a path. Relative paths are resolved against the
 * current directory, empty paths are checked as empty, and null is rejected.
 */
using System.IO;
class PathFilter : IValidator {
PatternFilter filter;
public PathFilter(string patterns) {
filter = new PatternFilter(patterns);
}
public virtual bool IsValid(string path) {
bool valid = false;
if (path == null) {
return valid;
}
string fullPath = path.Length > 0 ? Path.GetFullPath(path) : string.Empty;
string checkedPath = fullPath;
valid = filter.IsValid(checkedPath);
return valid;
}
}
