using System.Windows.Forms;

/// <summary>
/// Base class for editor commands that are bound to keyboard shortcuts.
/// </summary>
internal abstract class ShortcutAwareCommand : IShortcuts
{
	public abstract void Execute(EditContext context);

	private Keys[] shortcutKeys = null;

	protected ShortcutAwareCommand()
	{
	}

	public Keys[] ShortcutKeys
	{
		get { return shortcutKeys; }
		set { shortcutKeys = value; }
	}
}
