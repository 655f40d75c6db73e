/*
 * Predicate over a single char, answering with a bool.
 */
using System.Windows.Forms;

internal delegate bool CharFilter(char value);
