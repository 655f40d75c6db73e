using System.Collections.Generic;
using SevenZip;

internal sealed class CommandIds
{
	internal static Dictionary<string, int> ids;
}
