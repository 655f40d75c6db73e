/*
 * Filters strings against a list of regular expressions separated by ';'. A backslash escapes the
 * next character, a '-' prefix marks an exclude pattern, and '+' or no prefix marks an include.
 * The constructor splits and compiles the patterns once. IsValid then passes a value that matches
 * some include, or any value when there are no includes, provided it matches no exclude. All
 * patterns ignore case and use Singleline.
 */
using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
sealed class PatternFilter : IValidator {
string patternText;
ArrayList includes;
ArrayList excludes;
public PatternFilter(string patterns) {
patternText = patterns;
includes = new ArrayList();
excludes = new ArrayList();
BuildPatterns();
}
public override string ToString() {
return patternText;
}
/// <summary>
/// The pattern is valid when the Regex constructor accepts it without an ArgumentException.
/// </summary>
public static bool IsValidPattern(string pattern) {
bool valid = true;
try {
Regex regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
} catch (ArgumentException) {
valid = false;
}
return valid;
}
/// <summary>
/// The leading '+' or '-' is stripped before each test. A trailing escape thrown by SplitPatterns
/// also counts as invalid. Empty segments are ignored.
/// </summary>
public static bool AllPatternsValid(string patterns) {
if (patterns == null) {
throw new ArgumentNullException(StringDecoder.Lookup(1450656996));
}
bool valid = true;
try {
string[] parts = SplitPatterns(patterns);
for (int index = 0; index < parts.Length; index++) {
if (parts[index] == null || parts[index].Length <= 0) {
continue;
}
string pattern;
if (parts[index][0] == '+') {
pattern = parts[index].Substring(1, parts[index].Length - 1);
} else if (parts[index][0] == '-') {
pattern = parts[index].Substring(1, parts[index].Length - 1);
} else {
pattern = parts[index];
}
Regex regex = new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
}
} catch (ArgumentException) {
valid = false;
}
return valid;
}
/// <summary>
/// position starts at -1 and is incremented before each read. When it reaches the end, the last
/// segment is added. So "a;b" gives ["a","b"], "a;" gives ["a",""], and "a\;b" gives ["a;b"]. The
/// escape character itself is dropped, so a regex "\d" must be written "\\d". A lone trailing
/// backslash throws ArgumentException. Null or empty input gives an empty array.
/// </summary>
public static string[] SplitPatterns(string patterns) {
char escape = '\\';
char[] separators = new Char[] { ';' };
ArrayList result = new ArrayList();
if (patterns != null && patterns.Length > 0) {
int position = -1;
StringBuilder current = new StringBuilder();
while (position < patterns.Length) {
position++;
if (position >= patterns.Length) {
result.Add(current.ToString());
continue;
}
if (patterns[position] == escape) {
position++;
if (position >= patterns.Length) {
throw new ArgumentException(StringDecoder.Lookup(1450657009), StringDecoder.Lookup(1450656988));
}
current.Append(patterns[position]);
continue;
}
if (System.Array.IndexOf(separators, patterns[position]) < 0) {
current.Append(patterns[position]);
continue;
}
result.Add(current.ToString());
current.Length = 0;
}
}
return (string[])result.ToArray(typeof(string));
}
public bool MatchesInclude(string value) {
bool matched = false;
// With no include patterns, every value counts as included.
if (includes.Count == 0) {
matched = true;
} else {
foreach (Regex regex in includes) {
if (regex.IsMatch(value)) {
matched = true;
break;
}
}
}
return matched;
}
public bool MatchesExclude(string value) {
bool matched = false;
foreach (Regex regex in excludes) {
if (regex.IsMatch(value)) {
matched = true;
break;
}
}
return matched;
}
public bool IsValid(string value) {
if (MatchesInclude(value)) {
return !MatchesExclude(value);
}
return false;
}
/// <summary>
/// Invalid regex text throws from here, and so from the constructor. Use AllPatternsValid
/// beforehand to avoid that. Empty segments such as those from ";;" are skipped.
/// </summary>
void BuildPatterns() {
if (patternText == null) {
return;
}
string[] parts = SplitPatterns(patternText);
int mode;
for (int index = 0; index < parts.Length; index++) {
if (parts[index] == null || parts[index].Length <= 0) {
continue;
}
if (parts[index][0] == '-') {
mode = 0;
} else {
mode = 1;
}
string pattern;
if (parts[index][0] == '+') {
pattern = parts[index].Substring(1, parts[index].Length - 1);
} else if (parts[index][0] == '-') {
pattern = parts[index].Substring(1, parts[index].Length - 1);
} else {
pattern = parts[index];
}
switch (mode) {
case 0:
excludes.Add(new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline));
continue;
case 1:
includes.Add(new Regex(pattern, RegexOptions.IgnoreCase | RegexOptions.Compiled | RegexOptions.Singleline));
continue;
}
}
}
}
