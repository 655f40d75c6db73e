/// <summary>
/// Draws onto a Graphics, told whether selected and given a BrushCache.
/// </summary>
internal interface IPainter
{
	void Paint(System.Drawing.Graphics graphics, bool selected, BrushCache brushes);
}
