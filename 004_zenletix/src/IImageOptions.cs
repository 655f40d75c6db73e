using System.Drawing;

internal interface IImageOptions
{
	void SetColor(Color color);
	void SetIndex(int index);
	void SetBitmap(Bitmap bitmap);
	void SetDepth(int depth);
	void SetSize(Size size);
}
