/*
 * Callback taking sender and SharpZipLib ScanFailureEventArgs; matches TransferEventHandler's
 * shape.
 */
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Core;

internal delegate void TransferCompleteHandler(object sender, ScanFailureEventArgs e);
