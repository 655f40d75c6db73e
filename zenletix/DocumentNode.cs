/*
 * One part of a MIME message as a tree node (Document's root and every part below it). The raw
 * header block is kept as read and written back as it stands; a field set through the node replaces
 * its line in place or is appended. A part whose content type names a boundary holds child parts,
 * any other part holds its raw body, which GetBodyText decodes by its transfer encoding and charset.
 * Lines are written as ProductInfo and LineReader read them: a field name (which carries its colon),
 * a space and the value, each line ended by CR LF.
 */
using System;
using System.IO;
using System.Text;

internal sealed class DocumentNode
{
	private string headerText = string.Empty;
	private byte[] body = new byte[0];
	private NodeCollection children = new NodeCollection();

	/// <summary>
	/// Reads the part from the stream: the header block, then either the child parts between this
	/// part's own boundary lines or the body lines up to the parent's next boundary line. With no
	/// parent boundary (the root) the part runs to the end of the stream. Returns true when the
	/// parent's closing boundary line or the end of the stream ended the part, false when another
	/// part of the parent follows.
	/// </summary>
	public bool ReadFrom(Stream stream, string parentBoundary)
	{
		headerText = ProductInfo.ReadAllLines(stream);
		children = new NodeCollection();
		body = new byte[0];
		LineReader reader = new LineReader(stream);
		string boundary = GetBoundary();
		byte[] line;
		if(boundary.Length > 0)
		{
			line = reader.ReadLine();
			while(line != null && IsBoundaryLine(line, boundary) == 0)
			{
				line = reader.ReadLine();
			}
			if(line != null && IsBoundaryLine(line, boundary) == 1)
			{
				bool last = false;
				while(!last)
				{
					DocumentNode child = new DocumentNode();
					last = child.ReadFrom(stream, boundary);
					children.Add(child);
				}
			}
			line = reader.ReadLine();
			while(line != null && IsBoundaryLine(line, parentBoundary) == 0)
			{
				line = reader.ReadLine();
			}
			return line == null || IsBoundaryLine(line, parentBoundary) == 2;
		}
		MemoryStream content = new MemoryStream();
		line = reader.ReadLine();
		bool first = true;
		while(line != null && IsBoundaryLine(line, parentBoundary) == 0)
		{
			if(!first)
			{
				content.Write(new byte[] { 13, 10 }, 0, 2);
			}
			content.Write(line, 0, line.Length);
			first = false;
			line = reader.ReadLine();
		}
		// The line end before a boundary line belongs to the boundary; at the end of the stream the
		// last line keeps its own.
		if(line == null && !first)
		{
			content.Write(new byte[] { 13, 10 }, 0, 2);
		}
		body = content.ToArray();
		return line == null || IsBoundaryLine(line, parentBoundary) == 2;
	}

	/// <summary>
	/// 0 for a line that is no boundary line of this boundary, 1 for a line that starts the next
	/// part, 2 for the closing line (the boundary line followed by more, as its closing dashes).
	/// </summary>
	private static int IsBoundaryLine(byte[] line, string boundary)
	{
		if(boundary == null || boundary.Length == 0)
		{
			return 0;
		}
		string text = Encoding.Default.GetString(line).TrimEnd();
		string start = StringDecoder.Lookup(1450649564) + boundary;
		if(!text.StartsWith(start))
		{
			return 0;
		}
		return text.Length == start.Length ? 1 : 2;
	}

	/// <summary>
	/// Writes the header block, the blank line and the body, or each child part after a boundary
	/// line and then the closing boundary line.
	/// </summary>
	public void WriteTo(Stream stream)
	{
		WriteText(stream, headerText + "\r\n");
		string boundary = GetBoundary();
		if(boundary.Length > 0)
		{
			// Each boundary line after a part begins with the line end that the part's body leaves off.
			string lineEnd = string.Empty;
			foreach (DocumentNode child in children)
			{
				WriteText(stream, lineEnd + StringDecoder.Lookup(1450649564) + boundary + "\r\n");
				child.WriteTo(stream);
				lineEnd = "\r\n";
			}
			WriteText(stream, lineEnd + StringDecoder.Lookup(1450649564) + boundary + StringDecoder.Lookup(1450649564) + "\r\n");
		}
		else
		{
			stream.Write(body, 0, body.Length);
		}
	}

	private static void WriteText(Stream stream, string text)
	{
		byte[] bytes = Encoding.Default.GetBytes(text);
		stream.Write(bytes, 0, bytes.Length);
	}

	/// <summary>
	/// Sets the message id field.
	/// </summary>
	public void SetMessageId(string value)
	{
		SetField(StringDecoder.Lookup(1450649362), value);
	}

	/// <summary>
	/// Sets the date field, written in UTC by ProductInfo.FormatDate.
	/// </summary>
	public void SetDate(DateTime value)
	{
		SetField(StringDecoder.Lookup(1450649406), ProductInfo.FormatDate(value));
	}

	/// <summary>
	/// Sets the MIME version field.
	/// </summary>
	public void SetMimeVersion(string value)
	{
		SetField(StringDecoder.Lookup(1450649596), value);
	}

	/// <summary>
	/// Replaces the field's line and its continuation lines with one new line where the field
	/// stands, or appends the line when the header has no such field.
	/// </summary>
	private void SetField(string name, string value)
	{
		string newLine = name + " " + value + "\r\n";
		StringBuilder result = new StringBuilder();
		bool found = false;
		bool skipping = false;
		using (StringReader reader = new StringReader(headerText))
		{
			for(string line = reader.ReadLine(); line != null; line = reader.ReadLine())
			{
				if(skipping && (line.StartsWith(StringDecoder.Lookup(1450697282)) || line.StartsWith(StringDecoder.Lookup(1450673120))))
				{
					continue;
				}
				skipping = false;
				if(!found && line.ToUpper().StartsWith(name.ToUpper()))
				{
					result.Append(newLine);
					found = true;
					skipping = true;
					continue;
				}
				result.Append(line + "\r\n");
			}
		}
		if(!found)
		{
			result.Append(newLine);
		}
		headerText = result.ToString();
	}

	private string GetBoundary()
	{
		return ProductInfo.ExtractParameterValue(StringDecoder.Lookup(1450651252), StringDecoder.Lookup(1450649957), headerText);
	}

	/// <summary>
	/// The child parts.
	/// </summary>
	public NodeCollection GetChildren()
	{
		return children;
	}

	/// <summary>
	/// The kind of content, from the content type: the plain text type or the HTML type.
	/// </summary>
	public NodeType GetNodeType()
	{
		string text = ProductInfo.FindHeaderField(StringDecoder.Lookup(1450651252), headerText).Split(';')[0].ToUpper();
		if(text.IndexOf(StringDecoder.Lookup(1450660134).ToUpper()) > -1)
		{
			return NodeType.HighImportance;
		}
		if(text.IndexOf(StringDecoder.Lookup(1450660151).ToUpper()) > -1)
		{
			return NodeType.View;
		}
		return NodeType.Other;
	}

	/// <summary>
	/// The disposition: an attachment, an inline resource, or neither.
	/// </summary>
	public NodeVisibility GetVisibility()
	{
		string text = ProductInfo.FindHeaderField(StringDecoder.Lookup(1450651150), headerText).ToUpper();
		if(text.IndexOf(StringDecoder.Lookup(1450651369).ToUpper()) > -1)
		{
			return NodeVisibility.Normal;
		}
		if(text.IndexOf(StringDecoder.Lookup(1450651386).ToUpper()) > -1)
		{
			return NodeVisibility.Resource;
		}
		return NodeVisibility.None;
	}

	/// <summary>
	/// The body decoded by its transfer encoding (base64 or quoted-printable) and read as text in
	/// its charset; a missing or unknown charset reads it in the ANSI code page.
	/// </summary>
	public string GetBodyText()
	{
		string transferEncoding = ProductInfo.FindHeaderField(StringDecoder.Lookup(1450651170), headerText).ToLower();
		byte[] data = body;
		if(transferEncoding == StringDecoder.Lookup(1450651358).ToLower())
		{
			data = MailEncoding.FromBase64Bytes(body);
		}
		else if(transferEncoding == StringDecoder.Lookup(1450651335).ToLower())
		{
			data = MailEncoding.DecodeQuotedPrintable(body, true);
		}
		string charset = ProductInfo.ExtractParameterValue(StringDecoder.Lookup(1450651252), StringDecoder.Lookup(1450651208), headerText);
		try
		{
			return Encoding.GetEncoding(charset).GetString(data);
		}
		catch
		{
			return Encoding.Default.GetString(data);
		}
	}
}
