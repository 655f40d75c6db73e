/// <summary>
/// One mail header field of a HeaderCollection: its name, as the collection stores it, and its
/// value, which MimeMessage reads and replaces through GetValue and SetValue.
/// </summary>
internal sealed class HeaderValue
{
	private string name;
	private string value;

	public HeaderValue(string name, string value)
	{
		this.name = name;
		this.value = value;
	}

	public string GetName()
	{
		return name;
	}

	/// <summary>
	/// The field's value.
	/// </summary>
	public string GetValue()
	{
		return value;
	}

	/// <summary>
	/// Replaces the field's value.
	/// </summary>
	public void SetValue(string value)
	{
		this.value = value;
	}
}
