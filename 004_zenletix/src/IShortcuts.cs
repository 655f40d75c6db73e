using System.Windows.Forms;

internal interface IShortcuts
{
	Keys[] GetShortcuts();
	void SetShortcuts(Keys[] keys);
	void ApplyShortcuts(EditContext context);
}
