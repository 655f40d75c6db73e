/*
 * Same parameters as TransferCompleteHandler, but a separate, non-interchangeable delegate type.
 */
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Core;

internal delegate void TransferEventHandler(object sender, ScanFailureEventArgs e);
