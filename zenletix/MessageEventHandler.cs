/*
 * Callback receiving the sender and a SharpZipLib DirectoryEventArgs.
 */
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Core;

internal delegate void MessageEventHandler(object sender, DirectoryEventArgs e);
