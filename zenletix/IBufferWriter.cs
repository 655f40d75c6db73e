
/// <summary>
/// Byte sink with single-value, whole-array and offset-plus-count write overloads.
/// </summary>
internal interface IBufferWriter
{
	void Write(int value);
	void Write(byte[] buffer);
	void Write(byte[] buffer, int offset, int count);
}
