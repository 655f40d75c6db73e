/// <summary>
/// The look a marked range (GridCell) is drawn with.
/// </summary>
internal sealed class SpanStyle
{
}
