/*
 * Holds two lists that start empty. The getters return the live lists, so edits made by callers
 * change the trailer.
 */
using System.Collections.Generic;
sealed class RecordTrailer {
List<PartItem> items;
List<EntryItem> entries;
public RecordTrailer() {
items = new List<PartItem>();
entries = new List<EntryItem>();
}
public List<PartItem> GetItems() {
return items;
}
/// <summary>
/// This overload takes PartItem elements and replaces the list returned by GetItems.
/// </summary>
public void SetEntries(List<PartItem> value) {
items = value;
}
public List<EntryItem> GetEntries() {
return entries;
}
public void SetEntries(List<EntryItem> value) {
entries = value;
}
}
