/// <summary>
/// What the completion popup does with a typed character, as its IFormatter tells: type it as usual,
/// insert the selected entry, or type it in front of the text being completed.
/// </summary>
internal enum CharInfo
{
	Normal,
	Insertion,
	BeforeStart
}
