/// <summary>
/// Row and column each have a getter method and a setter overload.
/// </summary>
internal interface ILineInfo
{
	int Row();
	void Row(int value);
	int Column();
	void Column(int value);
}
