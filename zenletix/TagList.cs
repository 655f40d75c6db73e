using System.Collections.Generic;

/// <summary>
/// The shared strings of a workbook package, in the order XmlDataLoader reads them.
/// </summary>
sealed class TagList : List<string>
{
}
