using System;
using System.Collections.Generic;
using System.Windows.Forms;

/// <summary>
/// Key filters of EditContext: an open popup takes the keys it handles (Escape, the list keys)
/// before the text area does.
/// </summary>
internal sealed partial class EditContext
{
    private readonly List<KeyFilter> keyFilters = new List<KeyFilter>();

    public void AddKeyFilter(KeyFilter filter)
    {
        keyFilters.Add(filter);
    }

    public void RemoveKeyFilter(KeyFilter filter)
    {
        keyFilters.Remove(filter);
    }

    protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
    {
        foreach (KeyFilter filter in keyFilters.ToArray())
            if (filter(keyData)) return true;
        return base.ProcessCmdKey(ref msg, keyData);
    }
}
