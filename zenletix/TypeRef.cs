using System;

/// <summary>
/// This class takes apart a type reference as it is written
/// </summary>
internal sealed class TypeRef
{
	/// <summary>
	/// The reference as written, trimmed
	/// </summary>
	private string rawText = string.Empty;

	/// <summary>
	/// This initializes a new reference
	/// </summary>
	/// <param name="text">The text of the reference</param>
	public TypeRef(string text)
	{
		rawText = text.Trim();
	}

	/// <summary>
	/// This gets the short name of the reference.
	/// </summary>
	/// <returns>The short name</returns>
	public string ShortName()
	{
		if (rawText.EndsWith(StringDecoder.Lookup(1450649588)) && rawText.IndexOf(StringDecoder.Lookup(1450649572)) > -1)
		{
			return rawText.Substring(rawText.LastIndexOf(StringDecoder.Lookup(1450649572)) + 1, rawText.Length - rawText.LastIndexOf(StringDecoder.Lookup(1450649572)) - 2);
		}
		if (rawText.LastIndexOf(StringDecoder.Lookup(1450673120)) > -1)
		{
			return rawText.Substring(rawText.LastIndexOf(StringDecoder.Lookup(1450673120)) + 1).Replace(StringDecoder.Lookup(1450649572), string.Empty).Replace(StringDecoder.Lookup(1450649588), string.Empty).Trim();
		}
		return rawText;
	}

	/// <summary>
	/// This gets the part of the short name before the separator.
	/// </summary>
	/// <returns>The container name, or the whole short name</returns>
	public string ContainerName()
	{
		if (ShortName().IndexOf(StringDecoder.Lookup(1450649580)) > -1)
		{
			return ShortName().Substring(0, ShortName().IndexOf(StringDecoder.Lookup(1450649580)));
		}
		return ShortName();
	}

	/// <summary>
	/// This gets the part of the short name after the separator.
	/// </summary>
	/// <returns>The rest of the short name, or an empty string</returns>
	public string AfterContainer()
	{
		if (ShortName().IndexOf(StringDecoder.Lookup(1450649580)) > -1)
		{
			return ShortName().Substring(ShortName().IndexOf(StringDecoder.Lookup(1450649580)) + 1);
		}
		return string.Empty;
	}

	/// <summary>
	/// This gets the quoted part of the reference.
	/// </summary>
	/// <returns>The quoted part, or an empty string</returns>
	public string QuotedSegment()
	{
		int a = rawText.IndexOf(StringDecoder.Lookup(1450684923));
		if (a > -1 && rawText.LastIndexOf(StringDecoder.Lookup(1450684923)) > a)
		{
			return rawText.Substring(a + 1, rawText.LastIndexOf(StringDecoder.Lookup(1450684923)) - a - 1);
		}
		if (rawText.EndsWith(StringDecoder.Lookup(1450649588)) && rawText.IndexOf(StringDecoder.Lookup(1450649572)) > -1)
		{
			return rawText.Substring(0, rawText.IndexOf(StringDecoder.Lookup(1450649572)));
		}
		return string.Empty;
	}

	/// <summary>
	/// This gets the reference as written.
	/// </summary>
	/// <returns>The trimmed text</returns>
	public string RawText()
	{
		return rawText;
	}
}
