/// <summary>
/// Builds an IByteWriter from a short kind and a byte slice.
/// </summary>
internal interface ITransportFactory
{
	IByteWriter CreateWriter(short kind, byte[] buffer, int offset, int count);
}
