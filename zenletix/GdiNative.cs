/*
 * Win32 GDI and user32 imports for drawing off-screen: get or create a device context, select a
 * bitmap or brush into it, paint, then release or delete each handle. Handles are raw IntPtr
 * values, so cleanup is up to the caller.
 */
using System;
using System.Runtime.InteropServices;

internal sealed class GdiNative
{
	/// <summary>
	/// Frees a context made by CreateCompatibleDC; a context from GetDC goes to ReleaseDC instead.
	/// </summary>
	[DllImport("gdi32.dll", EntryPoint = "DeleteDC")]
	[ComVisible(true)]
	public static extern IntPtr DeleteDC(IntPtr hdc);

	[DllImport("gdi32.dll", EntryPoint = "DeleteObject")]
	[ComVisible(true)]
	public static extern IntPtr DeleteObject(IntPtr handle);

	[DllImport("gdi32.dll", EntryPoint = "CreateCompatibleDC")]
	[ComVisible(true)]
	public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

	/// <summary>
	/// Returns the previously selected object; select it back before deleting the context or the
	/// new object.
	/// </summary>
	[DllImport("gdi32.dll", EntryPoint = "SelectObject")]
	[ComVisible(true)]
	public static extern IntPtr SelectObject(IntPtr hdc, IntPtr handle);

	/// <summary>
	/// Needs a BitmapInfo whose header Size and dimensions are filled in first.
	/// </summary>
	[DllImport("gdi32.dll", EntryPoint = "CreateDIBSection")]
	[ComVisible(true)]
	public static extern IntPtr CreateDIBSection(IntPtr hdc, ref BitmapInfo info, int usage, IntPtr bits, IntPtr section, int offset);

	[DllImport("gdi32.dll", EntryPoint = "GetStockObject")]
	[ComVisible(true)]
	public static extern IntPtr GetStockObject(int index);

	[DllImport("gdi32.dll", EntryPoint = "SetPixel")]
	[ComVisible(true)]
	public static extern IntPtr SetPixel(IntPtr hdc, int x, int y, int color);

	[DllImport("user32.dll", EntryPoint = "GetDC")]
	[ComVisible(true)]
	public static extern IntPtr GetDC(IntPtr hWnd);

	[DllImport("user32.dll", EntryPoint = "ReleaseDC")]
	[ComVisible(true)]
	public static extern IntPtr ReleaseDC(IntPtr hWnd, IntPtr hdc);

	/// <summary>
	/// Win32 fills up to, but not including, the rect's right and bottom edges.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "FillRect")]
	[ComVisible(true)]
	public static extern int FillRect(IntPtr hdc, ref NativeRect rect, IntPtr brush);
}
/// <summary>
/// Matches the 40-byte Win32 BITMAPINFOHEADER: three ints, two shorts, six ints; Size should hold
/// 40.
/// </summary>
[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct BitmapInfoHeader
{
	[ComVisible(true)]
	public int Size;

	[ComVisible(true)]
	public int Width;

	/// <summary>
	/// In Win32 a negative Height makes the bitmap top-down, a positive one bottom-up.
	/// </summary>
	[ComVisible(true)]
	public int Height;

	[ComVisible(true)]
	public short Planes;

	[ComVisible(true)]
	public short BitCount;

	[ComVisible(true)]
	public int Compression;

	[ComVisible(true)]
	public int SizeImage;

	[ComVisible(true)]
	public int XPelsPerMeter;

	[ComVisible(true)]
	public int YPelsPerMeter;

	[ComVisible(true)]
	public int ClrUsed;

	[ComVisible(true)]
	public int ClrImportant;
}
