/*
 * Holds a mail message as a header collection, a plain-text body, an optional HTML body, a charset
 * and an attachment list. WriteTo serializes it, and every other output method reaches WriteTo
 * directly or through ToMemoryStream or ToBytes. Each header setter looks the header up by name
 * and either updates it in place or appends it, so these setters never create a duplicate entry.
 * Address headers are stored as formatted text and parsed back on each read. WriteTo places the
 * body parts in an inner section inside the first part of an outer section, then adds each
 * attachment as its own base64 outer part.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net;
using System.Text;

internal sealed class MimeMessage
{
	private HeaderCollection headers;

	private string body;

	private string htmlBody;

	private string charset;

	/// <summary>
	/// WriteTo casts each item to BinaryAsset while enumerating, so an item of any other type
	/// throws InvalidCastException at write time.
	/// </summary>
	private ItemList attachments;

	public MimeMessage()
	{
		headers = new HeaderCollection();
		// The first three headers start empty; GetFrom, GetTo and GetSubject read them.
		headers.AddPair(StringDecoder.Lookup(1450649433),string.Empty);
		headers.AddPair(StringDecoder.Lookup(1450649381),string.Empty);
		headers.AddPair(StringDecoder.Lookup(1450649391),string.Empty);
		// Stored as UTC text in the invariant culture, using the same looked-up pattern that
		// GetDate passes to ParseExact, so the value round-trips.
		headers.AddPair(StringDecoder.Lookup(1450649406),System.DateTime.Now.ToUniversalTime().ToString(StringDecoder.Lookup(1450649354), System.Globalization.DateTimeFormatInfo.InvariantInfo));
		// The message id joins a new GUID, with a looked-up substring stripped, and the local host
		// name. It is fixed here and reused by every later serialization.
		headers.AddPair(StringDecoder.Lookup(1450649362),StringDecoder.Lookup(1450649572)+System.Guid.NewGuid().ToString().Replace(StringDecoder.Lookup(1450696899),string.Empty)+StringDecoder.Lookup(1450649580)+(System.Net.Dns.GetHostName())+StringDecoder.Lookup(1450649588));
		headers.AddPair(StringDecoder.Lookup(1450649596),StringDecoder.Lookup(1450697216));
		// Bodies start empty, not null, so BuildBodyPart can read their Length and encode them
		// without a null check.
		body = string.Empty;
		htmlBody = string.Empty;
		attachments = new ItemList();
		charset = StringDecoder.Lookup(1450649552);
	}

	public System.IO.MemoryStream ToMemoryStream()
	{
		System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
		WriteTo(memoryStream);
		// Rewound so that callers such as GetContentType read from the first byte, not from the
		// end where WriteTo left the stream.
		memoryStream.Position = 0L;
		return memoryStream;
	}

	public string ToText()
	{
		// Decodes with Encoding.Default, which is also what WriteTo used. ToTextString gives the
		// same text by way of ToBytes.
		return System.Text.Encoding.Default.GetString(ToMemoryStream().ToArray());
	}

	/// <summary>
	/// Builds the inner section. The plain-text part is always written, even for an empty body; the
	/// HTML part is written only when HTML text exists. The closing inner boundary is added by
	/// WriteTo, not here.
	/// </summary>
	private string BuildBodyPart(string boundary)
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		stringBuilder.Append(StringDecoder.Lookup(1450649564) + boundary + StringDecoder.Lookup(1450688158));
		stringBuilder.Append(StringDecoder.Lookup(1450649509));
		stringBuilder.Append(StringDecoder.Lookup(1450649479) + charset + StringDecoder.Lookup(1450649496));
		stringBuilder.Append(StringDecoder.Lookup(1450649186));
		// Only the plain-text base64 gets the extra looked-up suffix before folding. GetEncoding
		// throws if the charset field is null or names an encoding the platform does not know.
		stringBuilder.Append(FoldBase64(System.Convert.ToBase64String(System.Text.Encoding.GetEncoding(charset).GetBytes(GetBody())) + StringDecoder.Lookup(1450649166)));
		if (GetHtmlBody().Length > 0)
		{
			stringBuilder.Append(StringDecoder.Lookup(1450649564) + boundary + StringDecoder.Lookup(1450688158));
			stringBuilder.Append(StringDecoder.Lookup(1450649177));
			stringBuilder.Append(StringDecoder.Lookup(1450649479) + charset + StringDecoder.Lookup(1450649496));
			stringBuilder.Append(StringDecoder.Lookup(1450649186));
			stringBuilder.Append(FoldBase64(System.Convert.ToBase64String(System.Text.Encoding.GetEncoding(charset).GetBytes(GetHtmlBody()))));
		}
		return stringBuilder.ToString();
	}

	private string JoinAddresses(EmailAddress2[] addresses)
	{
		string text = string.Empty;
		for(int i = 0;i < addresses.Length;i = checked(i + 1))
		{
			// The looked-up separator goes between items but not after the last one, so three
			// addresses give a, sep, b, sep, c. An empty array gives an empty string, and a null
			// array throws.
			text = ((i != addresses.Length - 1) ? (text + addresses[i].Format() + StringDecoder.Lookup(1450649146)) : (text + addresses[i].Format()));
		}
		return text;
	}

	private EmailAddress2[] ParseAddresses(string value)
	{
		// Each comma-split piece is trimmed before EmailAddress2.Parse, so spaces after separators
		// do not reach the parser.
		string[] parts = CsvText.SplitQuoted(value,',');
		EmailAddress2[] addresses = new EmailAddress2[parts.Length];
		for(int i = 0;i < parts.Length;i = checked(i + 1))
		{
			addresses[i] = EmailAddress2.Parse(parts[i].Trim());
		}
		return addresses;
	}

	public string ToTextString()
	{
		return System.Text.Encoding.Default.GetString(ToBytes());
	}

	public byte[] ToBytes()
	{
		System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
		WriteTo(memoryStream);
		return memoryStream.ToArray();
	}

	public void SaveToFile(string path)
	{
		using (System.IO.FileStream fileStream = System.IO.File.Create(path))
		{
			WriteTo(fileStream);
		}
	}

	public void WriteTo(System.IO.Stream stream)
	{
		// Both boundaries come from fresh GUIDs on each call, so two serializations of the same
		// message differ in their boundaries.
		string outerBoundary = StringDecoder.Lookup(1450649091) + System.Guid.NewGuid().ToString().Replace(StringDecoder.Lookup(1450696899),StringDecoder.Lookup(1450703891));
		string bodyBoundary = StringDecoder.Lookup(1450649091) + System.Guid.NewGuid().ToString().Replace(StringDecoder.Lookup(1450696899),StringDecoder.Lookup(1450703891));
		// Headers are built with a fixed looked-up argument, not the charset field, so SetCharset
		// does not change this call.
		byte[] bytes = System.Text.Encoding.Default.GetBytes(headers.BuildText(StringDecoder.Lookup(1450649552)));
		stream.Write(bytes,0,bytes.Length);
		bytes = System.Text.Encoding.Default.GetBytes(StringDecoder.Lookup(1450649113) + outerBoundary + StringDecoder.Lookup(1450649496));
		stream.Write(bytes,0,bytes.Length);
		bytes = System.Text.Encoding.Default.GetBytes(StringDecoder.Lookup(1450649291));
		stream.Write(bytes,0,bytes.Length);
		// The inner section opens inside the first outer part. It is closed by the bodyBoundary
		// terminator before any attachment begins.
		bytes = System.Text.Encoding.Default.GetBytes(StringDecoder.Lookup(1450649564) + outerBoundary + StringDecoder.Lookup(1450688158));
		stream.Write(bytes,0,bytes.Length);
		bytes = System.Text.Encoding.Default.GetBytes(StringDecoder.Lookup(1450649220) + bodyBoundary + StringDecoder.Lookup(1450648956));
		stream.Write(bytes,0,bytes.Length);
		bytes = System.Text.Encoding.Default.GetBytes(BuildBodyPart(bodyBoundary));
		stream.Write(bytes,0,bytes.Length);
		bytes = System.Text.Encoding.Default.GetBytes(StringDecoder.Lookup(1450649564) + bodyBoundary + StringDecoder.Lookup(1450690133));
		stream.Write(bytes,0,bytes.Length);
		// Each attachment opens a new outer part. Its file name passes through EncodeMimeWord with
		// the message charset, and its bytes are base64-encoded and folded.
		foreach (BinaryAsset attachment in attachments)
		{
			bytes = System.Text.Encoding.Default.GetBytes(StringDecoder.Lookup(1450690122) + outerBoundary + StringDecoder.Lookup(1450688158));
			stream.Write(bytes,0,bytes.Length);
			bytes = System.Text.Encoding.Default.GetBytes(StringDecoder.Lookup(1450648904) + MailEncoding.EncodeMimeWord(attachment.FileName(),charset) + StringDecoder.Lookup(1450649496));
			stream.Write(bytes,0,bytes.Length);
			bytes = System.Text.Encoding.Default.GetBytes(StringDecoder.Lookup(1450648888));
			stream.Write(bytes,0,bytes.Length);
			bytes = System.Text.Encoding.Default.GetBytes(StringDecoder.Lookup(1450649058) + MailEncoding.EncodeMimeWord(attachment.FileName(),charset) + StringDecoder.Lookup(1450648956));
			stream.Write(bytes,0,bytes.Length);
			bytes = System.Text.Encoding.Default.GetBytes(FoldBase64(System.Convert.ToBase64String(attachment.Data())));
			stream.Write(bytes,0,bytes.Length);
		}
		bytes = System.Text.Encoding.Default.GetBytes(StringDecoder.Lookup(1450688158));
		stream.Write(bytes,0,bytes.Length);
		// The closing outer boundary comes last. With no attachments, the outer section holds just
		// the one body part.
		bytes = System.Text.Encoding.Default.GetBytes(StringDecoder.Lookup(1450649564) + outerBoundary + StringDecoder.Lookup(1450690133));
		stream.Write(bytes,0,bytes.Length);
	}

	private string FoldBase64(string value)
	{
		System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
		int num = value.Length;
		// The string is cut into 76-character lines, each followed by the looked-up terminator.
		// For example, 200 characters give lines of 76, 76 and 48; exactly 76 characters give one
		// line through the else branch; an empty string gives an empty result.
		for(int i = 0;i < num;i = checked(i + 76))
		{
			if(checked(num - i) > 76)
			{
				stringBuilder.Append(value.Substring(i,76) + StringDecoder.Lookup(1450688158));
			}
			else
			{
				stringBuilder.Append(value.Substring(i,checked(value.Length - i)) + StringDecoder.Lookup(1450688158));
			}
		}
		return stringBuilder.ToString();
	}

	public HeaderCollection GetHeaders()
	{
		return headers;
	}

	public string GetContentType()
	{
		// Each call serializes the whole message, attachments included, and reads the value from
		// that stream.
		return ManifestReader.GetValueFromStream(StringDecoder.Lookup(1450651252), ToMemoryStream());
	}

	public string GetMessageId()
	{
		// Returns null when the header is absent instead of throwing; the other string and address
		// getters do the same.
		return (!headers.ContainsName(StringDecoder.Lookup(1450649362))) ? null : headers.Find(StringDecoder.Lookup(1450649362)).GetValue();
	}

	public void SetMessageId(string value)
	{
		if(headers.ContainsName(StringDecoder.Lookup(1450649362)))
		{
			headers.Find(StringDecoder.Lookup(1450649362)).SetValue(value);
		}
		else
		{
			headers.AddPair(StringDecoder.Lookup(1450649362),value);
		}
	}

	public EmailAddress2[] GetTo()
	{
		return (!headers.ContainsName(StringDecoder.Lookup(1450649381))) ? null : ParseAddresses(headers.Find(StringDecoder.Lookup(1450649381)).GetValue());
	}

	public void SetTo(EmailAddress2[] addresses)
	{
		if(headers.ContainsName(StringDecoder.Lookup(1450649381)))
		{
			headers.Find(StringDecoder.Lookup(1450649381)).SetValue(JoinAddresses(addresses));
		}
		else
		{
			headers.AddPair(StringDecoder.Lookup(1450649381),JoinAddresses(addresses));
		}
	}

	public EmailAddress2[] GetCc()
	{
		return (!headers.ContainsName(StringDecoder.Lookup(1450649046))) ? null : ParseAddresses(headers.Find(StringDecoder.Lookup(1450649046)).GetValue());
	}

	public void SetCc(EmailAddress2[] addresses)
	{
		if(headers.ContainsName(StringDecoder.Lookup(1450649046)))
		{
			headers.Find(StringDecoder.Lookup(1450649046)).SetValue(JoinAddresses(addresses));
		}
		else
		{
			headers.AddPair(StringDecoder.Lookup(1450649046),JoinAddresses(addresses));
		}
	}

	public EmailAddress2[] GetBcc()
	{
		return (!headers.ContainsName(StringDecoder.Lookup(1450648992))) ? null : ParseAddresses(headers.Find(StringDecoder.Lookup(1450648992)).GetValue());
	}

	public void SetBcc(EmailAddress2[] addresses)
	{
		if(headers.ContainsName(StringDecoder.Lookup(1450648992)))
		{
			headers.Find(StringDecoder.Lookup(1450648992)).SetValue(JoinAddresses(addresses));
		}
		else
		{
			headers.AddPair(StringDecoder.Lookup(1450648992),JoinAddresses(addresses));
		}
	}

	public EmailAddress2 GetFrom()
	{
		return (!headers.ContainsName(StringDecoder.Lookup(1450649433))) ? null : EmailAddress2.Parse(headers.Find(StringDecoder.Lookup(1450649433)).GetValue());
	}

	public void SetFrom(EmailAddress2 address)
	{
		if(headers.ContainsName(StringDecoder.Lookup(1450649433)))
		{
			// A null address throws here, because Format is called before the header is touched.
			headers.Find(StringDecoder.Lookup(1450649433)).SetValue(address.Format());
		}
		else
		{
			headers.AddPair(StringDecoder.Lookup(1450649433),address.Format());
		}
	}

	public string GetReplyTo()
	{
		return (!headers.ContainsName(StringDecoder.Lookup(1450649003))) ? null : headers.Find(StringDecoder.Lookup(1450649003)).GetValue();
	}

	public void SetReplyTo(string value)
	{
		if(headers.ContainsName(StringDecoder.Lookup(1450649003)))
		{
			headers.Find(StringDecoder.Lookup(1450649003)).SetValue(value);
		}
		else
		{
			headers.AddPair(StringDecoder.Lookup(1450649003),value);
		}
	}

	public string GetSubject()
	{
		return (!headers.ContainsName(StringDecoder.Lookup(1450649391))) ? null : headers.Find(StringDecoder.Lookup(1450649391)).GetValue();
	}

	public void SetSubject(string value)
	{
		if(headers.ContainsName(StringDecoder.Lookup(1450649391)))
		{
			headers.Find(StringDecoder.Lookup(1450649391)).SetValue(value);
		}
		else
		{
			headers.AddPair(StringDecoder.Lookup(1450649391),value);
		}
	}

	public System.DateTime GetDate()
	{
		// Returns DateTime.MinValue when the header is absent. ParseExact throws if the header
		// text does not match the pattern, for example when it was set through GetHeaders.
		return (!headers.ContainsName(StringDecoder.Lookup(1450649406))) ? System.DateTime.MinValue : System.DateTime.ParseExact(headers.Find(StringDecoder.Lookup(1450649406)).GetValue(),StringDecoder.Lookup(1450649354), System.Globalization.DateTimeFormatInfo.InvariantInfo);
	}

	public void SetDate(System.DateTime value)
	{
		if(headers.ContainsName(StringDecoder.Lookup(1450649406)))
		{
			headers.Find(StringDecoder.Lookup(1450649406)).SetValue(value.ToUniversalTime().ToString(StringDecoder.Lookup(1450649354), System.Globalization.DateTimeFormatInfo.InvariantInfo));
		}
		else
		{
			headers.AddPair(StringDecoder.Lookup(1450649406),value.ToUniversalTime().ToString(StringDecoder.Lookup(1450649354), System.Globalization.DateTimeFormatInfo.InvariantInfo));
		}
	}

	public string GetBody()
	{
		return body;
	}

	public void SetBody(string value)
	{
		// Null is turned into an empty string, so BuildBodyPart can test Length and encode the
		// body without a null check.
		if(value == null)
		{
			body = string.Empty;
		}
		else
		{
			body = value;
		}
	}

	public string GetHtmlBody()
	{
		return htmlBody;
	}

	public void SetHtmlBody(string value)
	{
		if(value == null)
		{
			htmlBody = string.Empty;
		}
		else
		{
			htmlBody = value;
		}
	}

	public string GetCharset()
	{
		return charset;
	}

	public void SetCharset(string value)
	{
		// There is no null check here. A null or unknown name surfaces only at serialization,
		// where GetEncoding and EncodeMimeWord use it.
		charset = value;
	}

	public ItemList GetAttachments()
	{
		return attachments;
	}
}
