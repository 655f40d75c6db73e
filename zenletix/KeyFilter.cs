/*
 * Predicate over a Windows Forms Keys value, answering with a bool.
 */
using System.Windows.Forms;

internal delegate bool KeyFilter(Keys key);
