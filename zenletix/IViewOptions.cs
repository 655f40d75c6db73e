/*
 * Canvas host contract: a switch for shape creation, layer snapshots, child controls,
 * IImageOptions listeners, undo/redo button state from two emptiness flags, and IRefreshable
 * commands pushed to it, plus zoom, content size and canvas refresh.
 */
using System.Drawing;
using System.Windows.Forms;

internal interface IViewOptions
{
	void SetShapeCreationAllowed(bool enabled);
	Bitmap GetLayerSnapshot(ShapeBase shape);
	void AddCanvasControl(Control control);
	void RemoveCanvasControl(Control control);
	void AddOptionListener(IImageOptions options);
	void RemoveOptionListener(IImageOptions options);
	void UpdateHistoryButtons(bool undoEmpty, bool redoEmpty);
	void PushCommand(IRefreshable target);
	void SetCanvasCursor(Cursor cursor);
	BrushCache GetView();
	int GetZoom();
	Size GetContentSize();
	Bitmap GetBackgroundBitmap();
	void RefreshCanvas();
}
