/*
 * Keeps mail header fields as an ordered list of HeaderValue pairs, and duplicate names are
 * allowed. Name lookups ignore case by comparing lower-cased names, so Find returns the first
 * match and FindAll returns every match. LoadFromStream fills the list from raw header lines,
 * unfolding continuation lines and decoding encoded words in the values. BuildText writes the
 * fields back out, encoding non-ASCII values as MIME words.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
[System.Reflection.DefaultMember("Item")]
internal sealed class HeaderCollection : IEnumerable

{
	private ArrayList items;
	public HeaderCollection()
	{
		this.items = new ArrayList();
	}
	public void AddPair(string name, string value)
	{
		this.items.Add(new HeaderValue(name, value));
	}
	public void AddItem(HeaderValue item)
	{
		this.items.Add(item);
	}
	public void InsertPair(int index, string name, string value)
	{
		this.items.Insert(index, new HeaderValue(name, value));
	}
	public void RemoveAt(int index)
	{
		this.items.RemoveAt(index);
	}
	public void Remove(HeaderValue item)
	{
		this.items.Remove(item);
	}
	public void RemoveByName(string name)
	{
		// Stepping i back after a removal makes the loop recheck the item that shifted into slot
		// i, so adjacent duplicates are all removed.
		for (int i = 0; i < this.items.Count; i++)
		{
			HeaderValue headerValue = (HeaderValue)this.items[i];
			if (headerValue.GetName().ToLower() == name.ToLower())
			{
				this.items.Remove(headerValue);
				i--;
			}
		}
	}
	public void Clear()
	{
		this.items.Clear();
	}
	public bool ContainsName(string name)
	{
		return this.Find(name) != null;
	}
	public bool Contains(HeaderValue item)
	{
		return this.items.Contains(item);
	}
	public HeaderValue Find(string name)
	{
		foreach (HeaderValue headerValue in this.items)
		{
			if (headerValue.GetName().ToLower() == name.ToLower())
			{
				return headerValue;
			}
		}
		return null;
	}
	public HeaderValue[] FindAll(string name)
	{
		ArrayList arrayList = new ArrayList();
		foreach (HeaderValue headerValue in this.items)
		{
			if (headerValue.GetName().ToLower() == name.ToLower())
			{
				arrayList.Add(headerValue);
			}
		}
		// Returns null rather than an empty array when nothing matches, so callers must test for
		// null.
		HeaderValue[] result;
		if (arrayList.Count > 0)
		{
			HeaderValue[] array = new HeaderValue[arrayList.Count];
			arrayList.CopyTo(array);
			result = array;
		}
		else
		{
			result = null;
		}
		return result;
	}
	public void LoadFromText(string text)
	{
		this.LoadFromStream(new MemoryStream(Encoding.Default.GetBytes(text)));
	}
	public void LoadFromStream(Stream stream)
	{
		// Any existing fields are replaced, and reading stops at the first empty line, which ends
		// the header block.
		this.items.Clear();
		LineReader lineReader = new LineReader(stream);
		string line = lineReader.ReadLineString();
		while (line != null)
		{
			if (line == string.Empty)
			{
				break;
			}
			string fieldLine = line;
			line = lineReader.ReadLineString();
			while (line != null)
			{
				// A line starting with either continuation prefix belongs to the previous field
				// and is appended to it before the split.
				if (!(line.StartsWith(StringDecoder.Lookup(1450697282)) || line.StartsWith(StringDecoder.Lookup(1450673120))))
				{
					break;
				}
				fieldLine += line;
				line = lineReader.ReadLineString();
			}
			// Splitting at the first colon only keeps any colons inside the value intact, while a
			// line with no colon is dropped.
			string[] parts = fieldLine.Split(new char[]
			{
				':'
			}, 2);
			if (parts.Length == 2)
			{
				this.AddPair(parts[0] + StringDecoder.Lookup(1450691058), MailEncoding.DecodeMimeWords(parts[1].Trim()));
			}
		}
	}
	public string BuildText(string encoding)
	{
		StringBuilder stringBuilder = new StringBuilder();
		foreach (HeaderValue headerValue in this)
		{
			stringBuilder.Append(headerValue.GetName() + StringDecoder.Lookup(1450673120) + this.EncodeValue(headerValue.GetValue(), encoding) + StringDecoder.Lookup(1450688158));
		}
		return stringBuilder.ToString();
	}
	/// <summary>
	/// Plain ASCII is returned unchanged. A non-ASCII value without the delimiter from
	/// StringDecoder.Lookup(1450684923) is encoded whole as one MIME word.
	/// </summary>
	private string EncodeValue(string value, string encoding)
	{
		string result;
		if (MailEncoding.IsAscii(value))
		{
			result = value;
		}
		else
		{
			if (value.IndexOf(StringDecoder.Lookup(1450684923)) <= -1)
			{
				result = MailEncoding.EncodeMimeWord(value, encoding);
			}
			else
			{
				string rebuilt = value;
				int i = 0;
				// Walks pairs of delimiters, encoding only enclosed text that is non-ASCII and
				// splicing it back between the same delimiters.
				while (i < rebuilt.Length - 1)
				{
					int openIndex = rebuilt.IndexOf(StringDecoder.Lookup(1450684923), i);
					if (openIndex == -1)
					{
						break;
					}
					int closeIndex = rebuilt.IndexOf(StringDecoder.Lookup(1450684923), openIndex + 1);
					if (closeIndex == -1)
					{
						break;
					}
					string head = rebuilt.Substring(0, openIndex);
					string tail = rebuilt.Substring(closeIndex + 1);
					string enclosed = rebuilt.Substring(openIndex + 1, closeIndex - openIndex - 1);
					if (!MailEncoding.IsAscii(enclosed))
					{
						string encodedWord = MailEncoding.EncodeMimeWord(enclosed, encoding);
						rebuilt = head + StringDecoder.Lookup(1450684923) + encodedWord + StringDecoder.Lookup(1450684923) + tail;
						// The resume index is shifted by the growth of the replaced text. With
						// delimiters at 3 and 5 and one enclosed character encoded to 12, i
						// becomes 5 + 1 + 11 = 17, the index just after the closing delimiter in
						// the rebuilt string.
						i = closeIndex + 1 + (encodedWord.Length - enclosed.Length);
					}
					else
					{
						i = closeIndex + 1;
					}
				}
				// Non-ASCII text left outside every delimited pair makes the whole rebuilt value
				// encoded as one MIME word.
				if (MailEncoding.IsAscii(rebuilt))
				{
					result = rebuilt;
				}
				else
				{
					result = MailEncoding.EncodeMimeWord(rebuilt, encoding);
				}
			}
		}
		return result;
	}
	public IEnumerator GetEnumerator()
	{
		return this.items.GetEnumerator();
	}
	public HeaderValue GetAt(int index)
	{
		return (HeaderValue)this.items[index];
	}
	public int GetCount()
	{
		return this.items.Count;
	}
}
