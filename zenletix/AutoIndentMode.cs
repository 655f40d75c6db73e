/*
 * Three-way choice of automatic indentation: none, automatic or smart.
 */
using System.Windows.Forms;
using System.Drawing.Text;
using System.Runtime.ExceptionServices;

internal enum AutoIndentMode
{
	None,
	Auto,
	Smart
}
