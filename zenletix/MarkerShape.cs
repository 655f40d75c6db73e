/*
 * A highlighter stroke: a freehand path like PenShape, but three times as wide and see-through,
 * so that what lies under it stays readable.
 */
using System;
using System.Drawing;
using System.Xml.XPath;

internal sealed class MarkerShape : PenShape
{
    private const int MarkerAlpha = 96;

    public MarkerShape(IViewOptions view, Color color, int width, PointF point, OptionPanel panel)
        : base(view, color, width, point, panel)
    {
    }

    public MarkerShape(IViewOptions view, XPathNavigator node)
        : base(view, node, CreateOptions())
    {
    }

    public static new OptionPanel CreateOptions()
    {
        return new OptionPanel();
    }

    public static new string GetTitle()
    {
        return "Marker";
    }

    public override string GetDisplayName()
    {
        return "marker stroke";
    }

    protected override Color GetStrokeColor(Color color)
    {
        return Color.FromArgb(Math.Min((int)color.A, MarkerAlpha), color);
    }

    protected override float GetStrokeWidth()
    {
        return 3 * GetPenSize();
    }
}
