/*
 * Holds a changeable name and a list of strings; GetItems returns the live list, so callers edit
 * it directly.
 */
using System.Collections.Generic;

public sealed class ShellTarget
{
    private string name;
    private List<string> items = new List<string>();

    public ShellTarget(string name)
    {
        this.name = name;
    }

    public string GetName()
    {
        return this.name;
    }

    public void SetName(string name)
    {
        this.name = name;
    }

    public List<string> GetItems()
    {
        return this.items;
    }
}
