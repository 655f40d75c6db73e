/// <summary>
/// Removes a leading root. "\\srv\share\dir\f" becomes "dir\f", "C:\dir" becomes "dir", "C:x"
/// becomes "x", and "\\srv" becomes empty. Single-slash paths, null and empty input are returned
/// unchanged.
/// </summary>
static class PathRootStripper {
public static string StripRootPath(string path) {
string result = path;
if (path != null && path.Length > 0) {
if (path[0] == '\\' || path[0] == '/') {
if (path.Length > 1 && (path[1] == '\\' || path[1] == '/')) {
int position = 2;
int separators = 2;
while (position < path.Length && (path[position] != '\\' && path[position] != '/' || (separators = separators - 1) > 0)) {
position++;
}
position++;
if (position < path.Length) {
result = path.Substring(position);
} else {
result = string.Empty;
}
}
} else if (path.Length > 1 && path[1] == ':') {
int length = 2;
if (path.Length > 2) {
if (path[2] == '\\' || path[2] == '/') {
length = 3;
}
}
result = result.Remove(0, length);
}
}
return result;
}
}
