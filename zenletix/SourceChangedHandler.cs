/*
 * Callback given a SourceView, a TargetView and a name string.
 */
using System.Windows.Forms;

internal delegate void SourceChangedHandler(SourceView source, TargetView target, string name);
