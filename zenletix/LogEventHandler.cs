/*
 * Callback receiving the sender and a SharpZipLib ProgressEventArgs.
 */
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Core;

internal delegate void LogEventHandler(object sender, ProgressEventArgs e);
