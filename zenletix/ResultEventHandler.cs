/*
 * Callback receiving the sender and a ResultEventArgs value.
 */
using System.Windows.Forms;

internal delegate void ResultEventHandler(object sender, ResultEventArgs e);
