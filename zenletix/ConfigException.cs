using System;

/// <summary>
/// A highlighting definition that cannot be loaded: unreadable, invalid, or naming a missing parent.
/// </summary>
internal sealed class ConfigException : Exception
{
	public ConfigException(string message)
		: base(message)
	{
	}

	public ConfigException(string message, Exception inner)
		: base(message, inner)
	{
	}
}
