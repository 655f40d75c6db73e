using System.Drawing;
using System.Windows.Forms;

internal interface IViewOptions
{
	void SetEnabled(bool enabled);
	Bitmap RenderImage(ShapeBase shape);
	void AttachControl(Control control);
	void DetachControl(Control control);
	void ApplyImageSettings(IImageOptions options);
	void RemoveImageSettings(IImageOptions options);
	void SetState(bool visible, bool active);
	void ApplyRefresh(IRefreshable target);
	void SetCursor(Cursor cursor);
}
