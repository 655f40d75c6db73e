/*
 * Callback taking sender and SharpZipLib ScanEventArgs; same shape as SocketReadHandler.
 */
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Core;

internal delegate void SocketEventHandler(object sender, ScanEventArgs e);
