/*
 * Same signature as SocketEventHandler, yet a distinct delegate type, so neither converts
 * implicitly.
 */
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Core;

internal delegate void SocketReadHandler(object sender, ScanEventArgs e);
