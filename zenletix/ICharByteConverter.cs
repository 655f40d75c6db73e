/// <summary>
/// Maps bytes to printable characters and characters back to byte values.
/// </summary>
internal interface ICharByteConverter
{
	char ToPrintableChar(byte value);
	byte ToByteValue(char value);
}
