/// <summary>
/// A number format of a workbook package: its id and its format code, as XmlDataLoader reads them into
/// PackageContents.
/// </summary>
sealed class ExtraItem
{
	private readonly int id;
	private readonly string format;

	public ExtraItem(int id, string format)
	{
		this.id = id;
		this.format = format;
	}

	public int GetId() { return id; }

	public string GetFormat() { return format; }
}
