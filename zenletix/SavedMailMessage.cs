/*
 * Parses a saved e-mail file into headers, body and footer. Load reads every line and folds
 * indented continuation lines into the header above them. It hands the header block to
 * ParseHeaders, which fills the typed fields and the headers dictionary. The rest of the file
 * becomes the body, or is split on a boundary and passed part by part to ParsePart. The static
 * headerKinds table is built once and shared by all instances. Everything is parsed in the
 * constructor, so the getters are ready as soon as it returns.
 */
using System;
using System.Collections.Generic;
using System.IO;
sealed class SavedMailMessage {
static Dictionary<string, int> headerKinds;
string subject;
string[] lines;
string sender;
string recipients;
string cc;
string bcc;
string replyTo;
string messageId;
string priority;
string organization;
string keywords;
string importance;
/// <summary>
/// MinValue stays in place when no matching header sets it; Load never assigns sentDate.
/// </summary>
DateTime sentDate = DateTime.MinValue;
string body;
string footer;
DateTime receivedDate = DateTime.MinValue;
Dictionary<string, string> headers;
/// <summary>
/// Reading starts at the stream's current position. Load runs here, so parse errors such as a bad
/// date surface from the constructor.
/// </summary>
public SavedMailMessage(FileStream stream) {
Load(stream);
}
public string GetSubject() {
return subject;
}
public void SetSubject(string value) {
subject = value;
}
public string[] GetLines() {
return lines;
}
public void SetLines(string[] value) {
lines = value;
}
public string GetSender() {
return sender;
}
public void SetSender(string value) {
sender = value;
}
public string GetRecipients() {
return recipients;
}
public void SetRecipients(string value) {
recipients = value;
}
public string GetCc() {
return cc;
}
public void SetCc(string value) {
cc = value;
}
public string GetBcc() {
return bcc;
}
public void SetBcc(string value) {
bcc = value;
}
public string GetReplyTo() {
return replyTo;
}
public void SetReplyTo(string value) {
replyTo = value;
}
public DateTime GetSentDate() {
return sentDate;
}
public void SetSentDate(DateTime value) {
sentDate = value;
}
public string GetMessageId() {
return messageId;
}
public void SetMessageId(string value) {
messageId = value;
}
public string GetPriority() {
return priority;
}
public void SetPriority(string value) {
priority = value;
}
public string GetOrganization() {
return organization;
}
public void SetOrganization(string value) {
organization = value;
}
public string GetKeywords() {
return keywords;
}
public void SetKeywords(string value) {
keywords = value;
}
public string GetImportance() {
return importance;
}
public void SetImportance(string value) {
importance = value;
}
public DateTime GetReceivedDate() {
return receivedDate;
}
public void SetReceivedDate(DateTime value) {
receivedDate = value;
}
public string GetBody() {
return body;
}
public void SetBody(string value) {
body = value;
}
public string GetFooter() {
return footer;
}
public void SetFooter(string value) {
footer = value;
}
public Dictionary<string, string> GetHeaders() {
return headers;
}
void Load(FileStream stream) {
// The true argument lets a byte order mark pick the encoding.
StreamReader reader = new StreamReader(stream, true);
List<string> allLines = new List<string>();
string line;
while ((line = reader.ReadLine()) != null) {
allLines.Add(line);
}
List<string> collected = new List<string>();
int headerEnd = -1;
string[] rows = new string[allLines.Count];
allLines.CopyTo(rows);
// The header block ends at the first empty line. If the file has none, headerEnd stays -1 and only
// headers are parsed.
for (int index = 0; index < rows.Length; index++) {
if (rows[index] == string.Empty) {
headerEnd = index;
break;
}
string header = rows[index];
// The helper may advance index past folded lines, so the loop does not read them again as separate
// headers.
AppendContinuationLines(rows, ref index, ref header);
collected.Add(header);
}
ParseHeaders(collected.ToArray());
// With no blank line there is no body, and body stays null.
if (headerEnd == -1) {
return;
}
// The header stored through SetPriority decides the split. When it contains the looked-up marker,
// the body is cut into parts.
if (GetPriority() != null && GetPriority().ToLower().Contains(StringDecoder.Lookup(1450650249))) {
int boundaryIndex = GetPriority().ToLower().IndexOf(StringDecoder.Lookup(1450649957));
if (boundaryIndex == -1) {
return;
}
// The boundary text starts 8 characters after the second marker's position. Quotes, equals signs
// and blanks are trimmed from both ends.
string boundary = GetPriority().Substring(boundaryIndex + 8).Trim(new char[] { '=', '"', ' ', '\t' });
collected = new List<string>();
for (int index = headerEnd + 1; index < rows.Length; index++) {
// Any line containing the boundary closes the current chunk. Text before the first boundary is
// also passed to ParsePart. Lines after the last boundary are never parsed.
if (rows[index].Contains(boundary)) {
if (collected.Count > 0) {
ParsePart(collected);
collected = new List<string>();
}
continue;
}
collected.Add(rows[index]);
}
return;
}
// Each body line gets the looked-up separator appended, so lines "a" and "b" become
// "a"+sep+"b"+sep.
SetBody(string.Empty);
for (int index = headerEnd + 1; index < rows.Length; index++) {
SetBody(GetBody() + rows[index] + StringDecoder.Lookup(1450688158));
}
}
/// <summary>
/// A part line starting with the looked-up key (the same key as header kind 9) is checked first,
/// even after content has begun. If it holds one marker, the part is a footer. If it holds another,
/// the line is skipped. Otherwise the whole part is dropped. The first empty line starts the
/// content. Each later part overwrites the body or footer set by an earlier one.
/// </summary>
void ParsePart(List<string> partLines) {
bool isFooter = false;
bool inContent = false;
List<string> content = new List<string>();
foreach (string partLine in partLines) {
if (partLine.ToLower().StartsWith(StringDecoder.Lookup(1450649972))) {
if (partLine.ToLower().Contains(StringDecoder.Lookup(1450649927))) {
isFooter = true;
continue;
}
if (partLine.ToLower().Contains(StringDecoder.Lookup(1450649943))) {
continue;
}
return;
}
// Only the first empty line is a divider. Later empty lines are kept as content.
if (partLine == string.Empty && !inContent) {
inContent = true;
continue;
}
if (!inContent) {
continue;
}
content.Add(partLine);
}
string[] contentLines = new string[content.Count];
content.CopyTo(contentLines);
if (isFooter) {
SetFooter(string.Join(StringDecoder.Lookup(1450688158), contentLines));
} else {
SetBody(string.Join(StringDecoder.Lookup(1450688158), contentLines));
}
}
/// <summary>
/// Recursion folds every following line that is non-empty and starts with whitespace. Each one is
/// trimmed and joined with the looked-up separator, and index is left on the last folded line.
/// </summary>
void AppendContinuationLines(string[] rows, ref int index, ref string header) {
if (index + 1 >= rows.Length || rows[index + 1] == string.Empty || !char.IsWhiteSpace(rows[index + 1], 0)) {
return;
}
index++;
header = header + StringDecoder.Lookup(1450673120) + rows[index].Trim();
AppendContinuationLines(rows, ref index, ref header);
}
void ParseHeaders(string[] rows) {
// The dictionary is rebuilt on each call and holds only headers whose kind is not in the table.
headers = new Dictionary<string, string>();
List<string> collectedLines = new List<string>();
foreach (string row in rows) {
// Rows without a colon are skipped.
string[] pair = SplitHeader(row);
if (pair == null) {
continue;
}
string key = pair[0].ToLower();
// The table of 14 recognised keys is built lazily, on the first header seen by any instance.
if (headerKinds == null) {
Dictionary<string, int> kinds = new Dictionary<string, int>(14);
kinds.Add(StringDecoder.Lookup(1450649896), 0);
kinds.Add(StringDecoder.Lookup(1450649911), 1);
kinds.Add(StringDecoder.Lookup(1450649864), 2);
kinds.Add(StringDecoder.Lookup(1450649879), 3);
kinds.Add(StringDecoder.Lookup(1450650090), 4);
kinds.Add(StringDecoder.Lookup(1450650101), 5);
kinds.Add(StringDecoder.Lookup(1450650110), 6);
kinds.Add(StringDecoder.Lookup(1450650055), 7);
kinds.Add(StringDecoder.Lookup(1450650066), 8);
kinds.Add(StringDecoder.Lookup(1450649972), 9);
kinds.Add(StringDecoder.Lookup(1450650016), 10);
kinds.Add(StringDecoder.Lookup(1450649984), 11);
kinds.Add(StringDecoder.Lookup(1450650002), 12);
kinds.Add(StringDecoder.Lookup(1450649699), 13);
headerKinds = kinds;
}
int kind;
// Each recognised key ends in continue, so it never reaches the headers dictionary.
if (headerKinds.TryGetValue(key, out kind)) {
switch (kind) {
case 0: SetSubject(pair[1]); continue;
// Every kind 1 value is kept in order and exposed through GetLines.
case 1: collectedLines.Add(pair[1]); continue;
case 2: SetSender(pair[1]); continue;
case 3: SetRecipients(pair[1]); continue;
case 4: SetCc(pair[1]); continue;
case 5: SetBcc(pair[1]); continue;
case 6: SetReplyTo(pair[1]); continue;
// Kind 7 headers are recognised and discarded.
case 7: continue;
case 8: SetMessageId(pair[1]); continue;
case 9: SetPriority(pair[1]); continue;
case 10: SetOrganization(pair[1]); continue;
case 11: SetKeywords(pair[1]); continue;
case 12: SetImportance(pair[1]); continue;
case 13:
// Only the text before the looked-up cut marker is used. A value without that marker is ignored.
// DateTime.Parse reads the English mail date with the invariant culture, whatever the machine's, and
// throws FormatException on text it cannot read.
int cut = pair[1].IndexOf(StringDecoder.Lookup(1450649727));
if (cut == -1) {
continue;
}
string date = pair[1].Substring(0, cut);
date = date.Replace(StringDecoder.Lookup(1450649678), StringDecoder.Lookup(1450648984));
SetReceivedDate(DateTime.Parse(date, System.Globalization.DateTimeFormatInfo.InvariantInfo));
continue;
}
}
// Keys keep their original case here. A repeated unrecognised header keeps its last value, as the
// setters above do for a repeated recognised one.
headers[pair[0]] = pair[1];
}
SetLines(new string[collectedLines.Count]);
collectedLines.CopyTo(GetLines());
}
/// <summary>
/// The row is split at its first colon only, so "X: a: b" gives "X" and "a: b". Both halves are
/// trimmed.
/// </summary>
string[] SplitHeader(string row) {
int colon = row.IndexOf(':');
if (colon == -1) {
return null;
}
return new string[] { row.Substring(0, colon).Trim(), row.Substring(colon + 1).Trim() };
}
}
