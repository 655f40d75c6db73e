/*
 * Callback receiving the sender and a ClipboardEventArgs value.
 */
using System.Windows.Forms;
using System.Net.Sockets;

internal delegate void ProcessEventHandler(object sender, ClipboardEventArgs e);
