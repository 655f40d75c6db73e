/*
 * Byte-packed struct passed by ref to GdiNative.CreateDIBSection: header, then colours.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Pack = 1)]
internal struct BitmapInfo
{
	[ComVisible(true)]
	public BitmapInfoHeader Header;

	[ComVisible(true)]
	public int[] Colors;
}
