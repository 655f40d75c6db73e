/// <summary>
/// Callback taking an Archive and a name string, returning nothing.
/// </summary>
internal delegate void ArchiveHandler(Archive archive, string name);
