using System;

internal static class ConsoleWriter
{
	public static void Print(string text) 
	{
		Console.WriteLine(text);
	}
}
