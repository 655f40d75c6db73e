/*
 * Win32 RECT layout of four ints; GdiNative.FillRect takes one by ref.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct NativeRect
{
	[ComVisible(true)]
	public int Left;

	[ComVisible(true)]
	public int Top;

	[ComVisible(true)]
	public int Right;

	[ComVisible(true)]
	public int Bottom;
}
