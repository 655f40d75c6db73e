using System;

/// <summary>
/// Thrown when a compound-file structure (a directory entry, the file header) is too short or not
/// what it should be.
/// </summary>
sealed class HeaderException : Exception
{
	public HeaderException(string message) : base(message)
	{
	}
}
