/*
 * Parses one MIME part held in a byte array. The header block is read first, and the content type
 * then decides whether the rest is a single body or a multipart container whose child parts are
 * split by the ManifestReader passed in. The raw header and raw body are stored. GetBody and
 * GetDecodedText redo the transfer decoding on every call.
 */
using System;
using System.Collections;
internal sealed class MimePart
{
	private string headerText = string.Empty;
	private string contentType = string.Empty;
	private string charset = string.Empty;
	private string transferEncoding = string.Empty;
	private byte[] body;
	private ArrayList entries;
	public MimePart(byte[] MIMEData, ManifestReader coder)
	{
		var stream = new System.IO.MemoryStream(MIMEData);
		this.headerText = ManifestReader.ReadTextContent(stream);
		this.contentType = coder.GetFirstSegment(this.headerText);
		this.entries = new ArrayList();
		// Only a content type without the multipart marker takes this branch, and only this branch
		// sets charset and transfer encoding.
		if (this.contentType.ToLower().IndexOf(StringDecoder.Lookup(1450651236)) == -1)
		{
			this.charset = this.ParseCharset(this.headerText);
			this.transferEncoding = this.ParseTransferEncoding(this.headerText);
			// ReadTextContent leaves the stream just past the header, so the body is every
			// remaining byte.
			this.body = new byte[stream.Length - stream.Position];
			stream.Read(this.body, 0, this.body.Length);
		}
		else
		{
			// Saved so the raw body can be reread from the end of the header after SplitEntries
			// has used the stream.
			long start = (int)stream.Position;
			string boundary = ManifestReader.FindField(StringDecoder.Lookup(1450651252), StringDecoder.Lookup(1450649957), this.headerText);
			this.entries = coder.SplitEntries(stream, (int)stream.Position, boundary);
			stream.Position = start;
			this.body = new byte[stream.Length - start];
			stream.Read(this.body, 0, this.body.Length);
		}
	}
	/// <summary>
	/// The one character matching StringDecoder.Lookup(1450690362) is dropped from the end first.
	/// The name is kept only if Encoding.GetEncoding accepts it; an empty or rejected name yields
	/// the fallback from StringDecoder.Lookup(1450651222).
	/// </summary>
	private string ParseCharset(string header)
	{
		string text = ManifestReader.FindField(StringDecoder.Lookup(1450651252), StringDecoder.Lookup(1450651208), header);
		if (text.EndsWith(StringDecoder.Lookup(1450690362)))
		{
			text = text.Substring(0, text.Length - 1);
		}
		if (text.Length > 0)
		{
			try
			{
				System.Text.Encoding.GetEncoding(text);
				return text;
			}
			catch
			{
				return StringDecoder.Lookup(1450651222);
			}
		}
		return StringDecoder.Lookup(1450651222);
	}
	private string ParseTransferEncoding(string header)
	{
		string text = ManifestReader.FindValue(StringDecoder.Lookup(1450651170), header);
		string result;
		if (text.Length > 0)
		{
			result = text;
		}
		else
		{
			result = StringDecoder.Lookup(1450651139);
		}
		return result;
	}
	/// <summary>
	/// Both checks are done in upper case, and the first marker is tested first, so a value holding
	/// both markers gives EntryFlag.First.
	/// </summary>
	private EntryFlag ParseKind(string header)
	{
		string text = ManifestReader.FindValue(StringDecoder.Lookup(1450651150), header);
		bool flag = text.ToUpper().IndexOf(StringDecoder.Lookup(1450651369)) > -1;
		EntryFlag result;
		if (flag)
		{
			result = EntryFlag.First;
		}
		else
		{
			if (text.ToUpper().IndexOf(StringDecoder.Lookup(1450651386)) > -1)
			{
				result = EntryFlag.Second;
			}
			else
			{
				result = EntryFlag.Other;
			}
		}
		return result;
	}
	/// <summary>
	/// The quoted-printable flag comes from the content type. Base64 text is read with
	/// Encoding.Default, and whitespace-only input gives an empty array without calling
	/// Convert.FromBase64String. Any other encoding returns the bytes unchanged.
	/// </summary>
	private byte[] Decode(byte[] data)
	{
		string encodingName = this.transferEncoding.ToLower();
		if (encodingName == StringDecoder.Lookup(1450651335))
		{
			byte[] result;
			if (this.contentType.ToLower().IndexOf(StringDecoder.Lookup(1450695304)) > -1)
			{
				result = MailEncoding.DecodeQuotedPrintable(data, true);
			}
			else
			{
				result = MailEncoding.DecodeQuotedPrintable(data, false);
			}
			return result;
		}
		if (encodingName == StringDecoder.Lookup(1450651358))
		{
			string base64Text = System.Text.Encoding.Default.GetString(data);
			byte[] result;
			if (base64Text.Trim().Length > 0)
			{
				result = Convert.FromBase64String(base64Text);
			}
			else
			{
				result = new byte[0];
			}
			return result;
		}
		return data;
	}
	public string GetTransferEncoding()
	{
		return this.transferEncoding;
	}
	public string GetContentType()
	{
		return this.contentType;
	}
	public EntryFlag GetFlag()
	{
		return this.ParseKind(this.headerText);
	}
	public string GetContent()
	{
		return this.headerText;
	}
	public string GetDecodedContent()
	{
		return MailEncoding.DecodeMimeWords(ManifestReader.FindField(StringDecoder.Lookup(1450651307), StringDecoder.Lookup(1450651270), this.headerText));
	}
	public byte[] GetBody()
	{
		return this.Decode(this.body);
	}
	public byte[] GetRawBody()
	{
		return this.body;
	}
	/// <summary>
	/// If Encoding.GetEncoding rejects the stored charset, the catch decodes with Encoding.Default
	/// instead.
	/// </summary>
	public string GetText()
	{
		string result;
		try
		{
			result = System.Text.Encoding.GetEncoding(this.charset).GetString(this.GetBody());
		}
		catch
		{
			result = System.Text.Encoding.Default.GetString(this.GetBody());
		}
		return result;
	}
	public ArrayList GetChildren()
	{
		return this.entries;
	}
}
