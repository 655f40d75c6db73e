/// <summary>
/// A mail address with an optional display name, as the address headers of MimeMessage hold it:
/// "Name" &lt;user@host&gt; or a bare user@host.
/// </summary>
internal sealed class EmailAddress2
{
	private string displayName;
	private string address;

	private EmailAddress2(string displayName, string address)
	{
		this.displayName = displayName;
		this.address = address;
	}

	/// <summary>
	/// Parses one address: the text inside the last angle brackets is the address and the text
	/// before them, without its quotes, the display name; without brackets the whole text is the
	/// address.
	/// </summary>
	public static EmailAddress2 Parse(string text)
	{
		text = text.Trim();
		int open = text.LastIndexOf('<');
		int close = text.LastIndexOf('>');
		if (open == -1 || close < open)
		{
			return new EmailAddress2(string.Empty, text);
		}
		string name = text.Substring(0, open).Trim().Trim('"');
		return new EmailAddress2(name, text.Substring(open + 1, close - open - 1).Trim());
	}

	/// <summary>
	/// Formats the address for a header: the quoted display name and the address in angle brackets,
	/// or the bare address when there is no display name.
	/// </summary>
	public string Format()
	{
		if (displayName.Length == 0)
		{
			return address;
		}
		return "\"" + displayName + "\" <" + address + ">";
	}
}
