/// <summary>
/// Pairs a name string with a SocketSession, both fixed at construction and exposed only through
/// read-only getters.
/// </summary>
internal sealed class NameValuePair
{
	private string name;

	private SocketSession value;

	public string GetName()
	{
		return name;
	}

	public SocketSession GetValue()
	{
		return value;
	}

	public NameValuePair(string name, SocketSession value)
	{
		this.name = name;
		this.value = value;
	}
}
