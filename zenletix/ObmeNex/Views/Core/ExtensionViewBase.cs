/*
 * The base of the viewers of archive-like packages (XpiViewer, DebArchiveView). They add nothing
 * to a viewer but their extensions, so the base is a plain viewer. It stands in the program's
 * global namespace: XpiViewer's designer file names it bare while it qualifies every framework
 * type with global::ObmeNex.Views.Core.
 */
using ObmeNex.Views.Core;

public class ExtensionViewBase : Viewer
{
}
