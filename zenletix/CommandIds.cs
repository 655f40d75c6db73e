/*
 * One shared static map from string keys to integer ids.
 */
using System.Collections.Generic;

internal sealed class CommandIds
{
	internal static Dictionary<string, int> ids;
}
