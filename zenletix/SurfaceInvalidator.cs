/*
 * Reaches the editor surface from code that holds no reference to it (option-panel handlers of
 * shapes). Every shape constructor registers its view here; the editor has one surface.
 */
internal sealed class SurfaceInvalidator
{
    private static readonly SurfaceInvalidator instance = new SurfaceInvalidator();
    private static IViewOptions view;

    private SurfaceInvalidator()
    {
    }

    public static SurfaceInvalidator GetInstance()
    {
        return instance;
    }

    public static void SetView(IViewOptions surface)
    {
        view = surface;
    }

    /// <summary>The zoom of the surface as a factor (1 = 100 %).</summary>
    public float GetZoom()
    {
        return view.GetZoom() / 100f;
    }

    /// <summary>Repaints the surface (cached layer snapshots included).</summary>
    public static void Invalidate()
    {
        view.RefreshCanvas();
    }

    /// <summary>Repaints the surface and returns its current view mapping.</summary>
    public static BrushCache Refresh()
    {
        view.RefreshCanvas();
        return view.GetView();
    }
}
