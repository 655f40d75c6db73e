/// <summary>
/// Applies the inherited adjustment to the document's ranges over the given start and length.
/// </summary>
internal sealed class ValueAdjuster : AdjusterBase
{
    protected override void ApplyValue(IDocument document, int start, int length)
    {
        document.GetRanges().Apply(adjustment, start, length);
    }
}
