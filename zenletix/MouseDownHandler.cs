/*
 * Two ControlBase callbacks: one receives a point and mouse buttons, the other a Graphics and
 * bounds.
 */
using System.Windows.Forms;

internal delegate void MouseDownHandler(ControlBase control, System.Drawing.Point location, MouseButtons buttons);

internal delegate void PaintHandler(ControlBase control, System.Drawing.Graphics graphics, System.Drawing.Rectangle bounds);
