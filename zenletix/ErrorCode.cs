/// <summary>
/// Byte-backed error kinds; each name has an explicit, non-contiguous value.
/// </summary>
internal enum ErrorCode : byte
{
	NULL = 0,
	DIV0 = 7,
	VALUE = 15,
	REF = 23,
	NAME = 29,
	NUM = 36,
	NA = 42
}
