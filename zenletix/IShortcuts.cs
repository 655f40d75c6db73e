/*
 * Pairs a settable Keys array with an Execute that takes an EditContext.
 */
using System.Windows.Forms;

internal interface IShortcuts
{
	Keys[] ShortcutKeys { get; set; }
	void Execute(EditContext context);
}
