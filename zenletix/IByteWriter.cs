/// <summary>
/// Single member taking a byte slice given by buffer, offset and count.
/// </summary>
internal interface IByteWriter
{
	void Deserialize(byte[] buffer, int offset, int count);
}
