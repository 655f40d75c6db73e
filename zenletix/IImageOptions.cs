/*
 * Receives drawing changes: colour, zoom, bitmap, level and canvas size.
 */
using System.Drawing;

internal interface IImageOptions
{
	void SetColor(Color color);
	void OnZoomChanged(int zoom);
	void SetBitmap(Bitmap bitmap);
	void SetLevel(int level);
	void SetCanvasSize(Size size);
}
