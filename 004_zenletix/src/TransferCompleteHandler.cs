using System.Windows.Forms;

internal delegate void TransferCompleteHandler(object sender, TransferEventArgs e);
