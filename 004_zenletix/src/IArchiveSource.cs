internal interface IArchiveSource
{
	ArchiveEntry OpenEntry(string name);
	ArchiveEntry OpenEntry(string name, bool ignoreCase);
	ArchiveEntry FindEntry(string name);
	ArchiveEntry FindEntry(string name, bool ignoreCase);
	ITextTransform GetNameEncoder();
	void SetNameEncoder(ITextTransform encoder);
}
