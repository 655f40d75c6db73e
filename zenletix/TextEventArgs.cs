/*
 * Event data that carries one string, set once in the constructor and read back through GetText.
 */
using System;
using System.Xml.XPath;
using ObmeNex.Views.Core;

internal sealed class TextEventArgs : EventArgs
{
    private string text;

    public TextEventArgs(string text)
    {
      this.text = text;
    }

    public string GetText()
    {
      return this.text;
    }
}
