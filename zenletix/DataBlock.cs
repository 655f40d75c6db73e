/// <summary>
/// The chain that a NodeBase block belongs to: its Payload. The blocks link to each other
/// through their own Left and Right; no code reads anything from the chain itself.
/// </summary>
internal sealed class DataBlock
{
}
