using System.Drawing;
using System.Drawing.Imaging;

/// <summary>
/// The program's pictures: tool, button and window icons. The artwork is not in the repository, so
/// each getter returns a new blank (fully transparent) picture of the size its user lays out:
/// 16x16 for buttons and window icons, larger for the brush stamps and the spotlight mask.
/// </summary>
internal static class AppIcons
{
    private static Bitmap Blank(int width, int height)
    {
        return new Bitmap(width, height, PixelFormat.Format32bppArgb);
    }

    private static Bitmap Blank()
    {
        return Blank(16, 16);
    }

    /// <summary>A blank 16x16 icon: the shared blank .ico embedded beside the forms' resources.</summary>
    private static Icon BlankIcon()
    {
        return new Icon(typeof(AppIcons).Assembly.GetManifestResourceStream("blank.ico"));
    }

    // Window icons
    public static Icon GetIcon() { return BlankIcon(); }
    public static Icon GetEmailIcon() { return BlankIcon(); }
    public static Icon GetJiraIcon() { return BlankIcon(); }

    // Editor tools
    public static Bitmap GetPenIcon() { return Blank(); }
    public static Bitmap GetMarkerIcon() { return Blank(); }
    public static Bitmap GetLinkIcon() { return Blank(); }
    public static Bitmap GetRegionIcon() { return Blank(); }
    public static Bitmap GetRectangleIcon() { return Blank(); }
    public static Bitmap GetTextIcon() { return Blank(); }
    public static Bitmap GetLineIcon() { return Blank(); }
    public static Bitmap GetBrushIcon() { return Blank(); }
    public static Bitmap GetImageToolIcon() { return Blank(); }
    public static Bitmap GetScaleIcon() { return Blank(); }
    public static Bitmap GetCropIcon() { return Blank(); }
    public static Bitmap GetCenterCropIcon() { return Blank(); }
    public static Bitmap GetShareIcon() { return Blank(); }
    public static Bitmap GetOverlayIcon() { return Blank(); }

    // Top bar
    public static Bitmap GetFileMenuIcon() { return Blank(); }
    public static Bitmap GetCaptureIcon() { return Blank(); }
    public static Bitmap GetUndoIcon() { return Blank(); }
    public static Bitmap GetRedoIcon() { return Blank(); }
    public static Bitmap GetClearIcon() { return Blank(); }
    public static Bitmap GetCopyIcon() { return Blank(); }
    public static Bitmap GetClipboardIcon() { return Blank(); }
    public static Bitmap GetSettingsIcon() { return Blank(); }
    public static Bitmap GetUpdateIcon() { return Blank(); }
    public static Bitmap GetAboutIcon() { return Blank(); }

    // Stacking order
    public static Bitmap GetBringToFrontIcon() { return Blank(); }
    public static Bitmap GetBringForwardIcon() { return Blank(); }
    public static Bitmap GetSendBackwardIcon() { return Blank(); }
    public static Bitmap GetSendToBackIcon() { return Blank(); }

    // Shape option panels: the two choices of RadioChoiceField, the brush stamps and their buttons,
    // and the spotlight mask that CircleZoomElement stretches over its circle
    public static Bitmap GetBitmap02() { return Blank(); }
    public static Bitmap GetBitmap03() { return Blank(); }
    public static Bitmap Stamp1() { return Blank(32, 32); }
    public static Bitmap Stamp2() { return Blank(32, 32); }
    public static Bitmap Stamp1Button() { return Blank(32, 32); }
    public static Bitmap Stamp2Button() { return Blank(32, 32); }
    public static Bitmap GetBitmap34() { return Blank(100, 100); }
}
