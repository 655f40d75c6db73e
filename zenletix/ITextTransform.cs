/// <summary>
/// Two-way string conversion; IArchiveSource uses one as its entry-name encoder.
/// </summary>
internal interface ITextTransform
{
	string Encode(string text);
	string Decode(string text);
}
