/// <summary>
/// A cell format of a workbook package: its id, the number format id it uses (an ExtraItem's id) and
/// the attribute that says whether that number format applies, as XmlDataLoader reads them into
/// PackageContents.
/// </summary>
sealed class ItemGroup
{
	private readonly int id;
	private readonly int formatId;
	private readonly string applyFormat;

	public ItemGroup(int id, int formatId, string applyFormat)
	{
		this.id = id;
		this.formatId = formatId;
		this.applyFormat = applyFormat;
	}

	public int GetId() { return id; }

	public int GetFormatId() { return formatId; }

	public string GetApplyFormat() { return applyFormat; }
}
