/*
 * The user32/gdi32 calls of the capture selector (RegionSelectForm) and its guide lines
 * (GuideRenderer): the window under a point, its frame and styles, its parent, bringing it to the
 * front, mouse capture, a cursor made from a bitmap, and an XOR pen drawn with MoveTo/LineTo.
 * These functions exist only on Windows. Elsewhere (Mono) each call gives what the Win32 function
 * gives when it fails (a zero handle, false), so the callers take their own way out: no window is
 * found under a point, the cursor stays the default one and the guide lines are not drawn. Mouse
 * capture, which the framework offers itself, goes through Control.Capture there.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

internal static class NativeMethods
{
    private static readonly bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;

    /// <summary>ReleaseCapture.</summary>
    public static bool ReleaseMouseCapture()
    {
        return windows && ReleaseCapture();
    }

    /// <summary>WindowFromPoint: the window at a screen point.</summary>
    public static IntPtr GetWindowAt(WindowQuery point)
    {
        return windows ? WindowFromPoint(point) : IntPtr.Zero;
    }

    /// <summary>GetWindowInfo: the window's frame (screen coordinates), style and extended style.</summary>
    public static bool ReadWindowInfo(IntPtr window, ref WindowInfo info)
    {
        info.cbSize = (uint) Marshal.SizeOf(typeof(WindowInfo));
        return windows && GetWindowInfo(window, ref info);
    }

    /// <summary>GetParent.</summary>
    public static IntPtr GetParentWindow(IntPtr window)
    {
        return windows ? GetParent(window) : IntPtr.Zero;
    }

    /// <summary>SetForegroundWindow.</summary>
    public static bool BringWindowToFront(IntPtr window)
    {
        return windows && SetForegroundWindow(window);
    }

    /// <summary>SetCapture: sends the mouse input to the window; returns the window that had it.</summary>
    public static IntPtr CaptureMouse(IntPtr window)
    {
        if (windows)
        {
            return SetCapture(window);
        }
        Control.FromHandle(window).Capture = true;
        return IntPtr.Zero;
    }

    /// <summary>GetIconInfo: hotspot and bitmaps of an icon or cursor.</summary>
    public static bool ReadIconInfo(IntPtr icon, ref CursorInfo info)
    {
        return windows && GetIconInfo(icon, ref info);
    }

    /// <summary>CreateIconIndirect: an icon, or a cursor when isIcon is false, from the info.</summary>
    public static IntPtr CreateIconFromInfo(ref CursorInfo info)
    {
        return windows ? CreateIconIndirect(ref info) : IntPtr.Zero;
    }

    /// <summary>CreatePen(style, width, colour as 0x00BBGGRR).</summary>
    public static IntPtr CreatePenHandle(int style, int width, int color)
    {
        return windows ? CreatePen(style, width, color) : IntPtr.Zero;
    }

    /// <summary>SetROP2: the mix mode of the device context (7 = R2_XORPEN); returns the previous one.</summary>
    public static int SetMixMode(IntPtr hdc, int mode)
    {
        return windows ? SetROP2(hdc, mode) : 0;
    }

    /// <summary>SelectObject; returns the object it replaces.</summary>
    public static IntPtr SelectGdiObject(IntPtr hdc, IntPtr handle)
    {
        return windows ? GdiNative.SelectObject(hdc, handle) : IntPtr.Zero;
    }

    /// <summary>MoveToEx: moves the current position; previous receives the old one unless it is zero.</summary>
    public static bool MoveTo(IntPtr hdc, int x, int y, IntPtr previous)
    {
        return windows && MoveToEx(hdc, x, y, previous);
    }

    /// <summary>LineTo: draws from the current position to the point with the selected pen.</summary>
    public static bool DrawLineTo(IntPtr hdc, int x, int y)
    {
        return windows && LineTo(hdc, x, y);
    }

    /// <summary>DeleteObject.</summary>
    public static void DeleteGdiObject(IntPtr handle)
    {
        if (windows)
        {
            GdiNative.DeleteObject(handle);
        }
    }

    [DllImport("user32.dll")]
    private static extern bool ReleaseCapture();

    [DllImport("user32.dll")]
    private static extern IntPtr SetCapture(IntPtr window);

    [DllImport("user32.dll")]
    private static extern IntPtr WindowFromPoint(WindowQuery point);

    [DllImport("user32.dll")]
    private static extern bool GetWindowInfo(IntPtr window, ref WindowInfo info);

    [DllImport("user32.dll")]
    private static extern IntPtr GetParent(IntPtr window);

    [DllImport("user32.dll")]
    private static extern bool SetForegroundWindow(IntPtr window);

    [DllImport("user32.dll")]
    private static extern bool GetIconInfo(IntPtr icon, ref CursorInfo info);

    [DllImport("user32.dll")]
    private static extern IntPtr CreateIconIndirect(ref CursorInfo info);

    [DllImport("gdi32.dll")]
    private static extern IntPtr CreatePen(int style, int width, int color);

    [DllImport("gdi32.dll")]
    private static extern int SetROP2(IntPtr hdc, int mode);

    [DllImport("gdi32.dll")]
    private static extern bool MoveToEx(IntPtr hdc, int x, int y, IntPtr previous);

    [DllImport("gdi32.dll")]
    private static extern bool LineTo(IntPtr hdc, int x, int y);

    /// <summary>POINT, passed by value to WindowFromPoint.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WindowQuery
    {
        public int X;
        public int Y;

        public WindowQuery(int x, int y)
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>RECT.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WindowRect
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }

    /// <summary>WINDOWINFO: window = window frame, exStyle = extended style.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WindowInfo
    {
        public uint cbSize;
        public WindowRect window;
        public WindowRect client;
        public uint style;
        public uint exStyle;
        public uint status;
        public uint borderWidth;
        public uint borderHeight;
        public ushort windowType;
        public ushort creatorVersion;
    }

    /// <summary>ICONINFO: isIcon = false for a cursor.</summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct CursorInfo
    {
        public bool isIcon;
        public int xHotspot;
        public int yHotspot;
        public IntPtr mask;
        public IntPtr color;
    }
}
