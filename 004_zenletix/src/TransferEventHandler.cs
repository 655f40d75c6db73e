using System.Windows.Forms;

internal delegate void TransferEventHandler(object sender, TransferEventArgs e);
