/*
 * Event callback receiving the sender and an ErrorInfo value.
 */
using System.Windows.Forms;

internal delegate void DataEventHandler(object sender, ErrorInfo e);
