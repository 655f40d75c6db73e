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

	/// <summary>
	/// Takes the program's single-instance mutex, named after the assembly, and returns its handle.
	/// </summary>
	public static IntPtr CreateSingleInstanceMutex()
	{
		return NativeMutex.CreateMutex(IntPtr.Zero, true, typeof(NativeMethods2).Assembly.GetName().Name);
	}
}
