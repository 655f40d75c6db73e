using System.Windows.Forms;

internal delegate void MessageEventHandler(object sender, MessageEventArgs e);
