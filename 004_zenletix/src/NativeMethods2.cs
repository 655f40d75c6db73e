using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal static class NativeMethods2
{
	private sealed class NativeMutex
	{
		[DllImport("kernel32.dll", EntryPoint = "CreateMutex")]
		public static extern IntPtr CreateMutex(IntPtr attributes, bool initialOwner, string name);
	}
}
