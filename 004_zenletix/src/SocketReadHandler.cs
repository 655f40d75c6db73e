using System.Windows.Forms;

internal delegate void SocketReadHandler(object sender, SocketEventArgs e);
