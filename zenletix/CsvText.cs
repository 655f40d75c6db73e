using System;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// This class splits and quotes delimited text
/// </summary>
internal sealed class CsvText
{
	/// <summary>
	/// This removes the quotes around a value.
	/// </summary>
	/// <param name="a">The value</param>
	public static string TrimQuotes(string a)
	{
		a = a.Trim();
		if (a.StartsWith(StringDecoder.Lookup(1450684923)))
		{
			a = a.Substring(1);
		}
		if (a.EndsWith(StringDecoder.Lookup(1450684923)))
		{
			a = a.Substring(0, a.Length - 1);
		}
		return a;
	}

	/// <summary>
	/// This puts quotes around a value.
	/// </summary>
	/// <param name="a">The value</param>
	public static string WrapInQuotes(string a)
	{
		return StringDecoder.Lookup(1450684923) + a.Replace(StringDecoder.Lookup(1450684923), StringDecoder.Lookup(1450651131)) + StringDecoder.Lookup(1450684923);
	}

	/// <summary>
	/// This splits a line at each separator that is not inside quotes.
	/// </summary>
	/// <param name="a">The line</param>
	/// <param name="e">The separator</param>
	public static string[] SplitQuoted(string a, char e)
	{
		List<string> parts = new List<string>();
		StringBuilder current = new StringBuilder();
		bool inQuotes = false;
		for (int i = 0; i < a.Length; i++)
		{
			char c = a[i];
			if (c == '"')
			{
				inQuotes = !inQuotes;
			}
			if (!inQuotes && c == e)
			{
				parts.Add(current.ToString());
				current = new StringBuilder();
			}
			else
			{
				current.Append(c);
			}
		}
		parts.Add(current.ToString());
		return parts.ToArray();
	}

	/// <summary>
	/// This finds the first separator that is not inside quotes.
	/// </summary>
	/// <param name="a">The line</param>
	/// <param name="e">The separator</param>
	/// <returns>The index of the separator, or -1</returns>
	public static int IndexOfUnquoted(string a, char e)
	{
		bool inQuotes = false;
		for (int i = 0; i < a.Length; i++)
		{
			char c = a[i];
			if (c == '"')
			{
				inQuotes = !inQuotes;
			}
			if (!inQuotes && c == e)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// This splits a line at each separator.
	/// </summary>
	/// <param name="a">The line</param>
	/// <param name="e">The separator</param>
	public static string[] SplitPlain(string a, char e)
	{
		List<string> parts = new List<string>();
		int start = 0;
		int length = a.Length;
		for (int i = 0; i < length; i++)
		{
			if (a[i] == e)
			{
				parts.Add(a.Substring(start, i - start));
				start = i + 1;
			}
		}
		parts.Add(a.Substring(start));
		return parts.ToArray();
	}
}
