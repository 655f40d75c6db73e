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
	/// <param name="value">The value</param>
	public static string TrimQuotes(string value)
	{
		value = value.Trim();
		if (value.StartsWith(StringDecoder.Lookup(1450684923)))
		{
			value = value.Substring(1);
		}
		if (value.EndsWith(StringDecoder.Lookup(1450684923)))
		{
			value = value.Substring(0, value.Length - 1);
		}
		return value;
	}

	/// <summary>
	/// This puts quotes around a value.
	/// </summary>
	/// <param name="value">The value</param>
	public static string WrapInQuotes(string value)
	{
		return StringDecoder.Lookup(1450684923) + value.Replace(StringDecoder.Lookup(1450684923), StringDecoder.Lookup(1450651131)) + StringDecoder.Lookup(1450684923);
	}

	/// <summary>
	/// This splits a line at each separator that is not inside quotes.
	/// </summary>
	/// <param name="line">The line</param>
	/// <param name="separator">The separator</param>
	public static string[] SplitQuoted(string line, char separator)
	{
		List<string> parts = new List<string>();
		StringBuilder current = new StringBuilder();
		bool inQuotes = false;
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (c == '"')
			{
				inQuotes = !inQuotes;
			}
			if (!inQuotes && c == separator)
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
	/// <param name="line">The line</param>
	/// <param name="separator">The separator</param>
	/// <returns>The index of the separator, or -1</returns>
	public static int IndexOfUnquoted(string line, char separator)
	{
		bool inQuotes = false;
		for (int i = 0; i < line.Length; i++)
		{
			char c = line[i];
			if (c == '"')
			{
				inQuotes = !inQuotes;
			}
			if (!inQuotes && c == separator)
			{
				return i;
			}
		}
		return -1;
	}

	/// <summary>
	/// This splits a line at each separator.
	/// </summary>
	/// <param name="line">The line</param>
	/// <param name="separator">The separator</param>
	public static string[] SplitPlain(string line, char separator)
	{
		List<string> parts = new List<string>();
		int start = 0;
		int length = line.Length;
		for (int i = 0; i < length; i++)
		{
			if (line[i] == separator)
			{
				parts.Add(line.Substring(start, i - start));
				start = i + 1;
			}
		}
		parts.Add(line.Substring(start));
		return parts.ToArray();
	}
}
