/*
 * Six extents to cover: the whole text area, one line, one position, or ranges.
 */
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Reflection.Emit;

internal enum SelectionScope
{
	WholeTextArea,
	SingleLine,
	SinglePosition,
	PositionToLineEnd,
	PositionToEnd,
	LinesBetween
}
