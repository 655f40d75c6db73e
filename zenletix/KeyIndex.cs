/*
 * One static map from string names to int values, shared across the program.
 */
using System.Collections.Generic;

internal sealed class KeyIndex
{
	internal static Dictionary<string, int> index;
}
