/// <summary>
/// The other half of WordSelector (WordSelector.Extract.cs): which characters make up a word.
/// </summary>
sealed partial class WordSelector
{
	public static bool IsWordChar(char c)
	{
		return char.IsLetterOrDigit(c) || c == '_';
	}
}
