/*
 * An immutable snapshot of the zoom percentage and the view and content geometry, used to map
 * points between logical and display coordinates.
 */
using System.Drawing;
sealed class BrushCache {
readonly int zoomPercent;
readonly Point viewOrigin;
readonly Size viewSize;
readonly Point contentOrigin;
readonly Size contentSize;
readonly bool fitToView;
public BrushCache(int zoom, Point origin, Size size, Point content, Size contentArea, bool fit) {
zoomPercent = zoom;
viewOrigin = origin;
viewSize = size;
contentOrigin = content;
contentSize = contentArea;
fitToView = fit;
}
public int GetZoomPercent() {
return zoomPercent;
}
public float GetZoomFactor() {
return zoomPercent / 100f;
}
public Point GetViewOrigin() {
return viewOrigin;
}
public Size GetViewSize() {
return viewSize;
}
public Point GetContentOrigin() {
return contentOrigin;
}
public Size GetContentSize() {
return contentSize;
}
public bool GetFitToView() {
return fitToView;
}
/// <summary>
/// Scales by the zoom, truncates toward zero, adds the view origin and subtracts the content
/// origin. At 150% with view origin (5,5) and content origin (0,0), the point (10,20) maps to
/// (20,35).
/// </summary>
public Point ToDisplayPoint(PointF point) {
int x = (int)(point.X * GetZoomFactor()) + GetViewOrigin().X - GetContentOrigin().X;
int y = (int)(point.Y * GetZoomFactor()) + GetViewOrigin().Y - GetContentOrigin().Y;
return new Point(x, y);
}
/// <summary>
/// Subtracts the view origin, then divides by the zoom. At 150%, (20,35) maps back to (10,20). The
/// content origin is not used here, so the two mappings reverse each other only when it is (0,0).
/// </summary>
public PointF ToCanvasPoint(Point point) {
float x = (point.X - GetViewOrigin().X) / GetZoomFactor();
float y = (point.Y - GetViewOrigin().Y) / GetZoomFactor();
return new PointF(x, y);
}
}
