using System.Windows.Forms;

internal delegate void SocketEventHandler(object sender, SocketEventArgs e);
