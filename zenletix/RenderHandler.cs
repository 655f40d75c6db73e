/*
 * Callback receiving the sender and an ItemEventArgs value.
 */
using System.Windows.Forms;

internal delegate void RenderHandler(object sender, ItemEventArgs e);
