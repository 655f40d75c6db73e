/*
 * Win32 caret imports whose SetLastError lets Marshal.GetLastWin32Error explain a false result.
 */
using System.Runtime.InteropServices;

internal static class CaretNative
{
	/// <summary>
	/// A caret must exist before ShowCaret or SetCaretPos; DestroyCaret takes no window.
	/// </summary>
	[DllImport("user32.dll", EntryPoint = "CreateCaret", SetLastError = true)]
	public static extern bool CreateCaret(nint hWnd, nint bitmap, int width, int height);

	[DllImport("user32.dll", EntryPoint = "ShowCaret", SetLastError = true)]
	public static extern bool ShowCaret(nint hWnd);

	[DllImport("user32.dll", EntryPoint = "DestroyCaret", SetLastError = true)]
	public static extern bool DestroyCaret();

	[DllImport("user32.dll", EntryPoint = "SetCaretPos", SetLastError = true)]
	public static extern bool SetCaretPos(int x, int y);
}
