/*
 * Base panel for shape options. It exposes a private change event through add and remove methods
 * and passes typed settings reads and writes to SettingsStore.
 */
using System;
using System.Windows.Forms;

internal class OptionPanel : Panel
{
    private event EventHandler<EventArgs> Changed;

    public void AddChangedHandler(EventHandler<EventArgs> handler)
    {
        Changed += handler;
    }

    public void RemoveChangedHandler(EventHandler<EventArgs> handler)
    {
        Changed -= handler;
    }

    protected void RaiseChanged()
    {
        // The null check skips raising when no handlers are attached.
        if (Changed != null)
            Changed.Invoke(this, new EventArgs());
    }

    protected T ReadSetting<T>(string key, T defaultValue)
    {
        return SettingsStore.Read<T>(key, defaultValue);
    }

    protected void WriteSetting<T>(string key, T value)
    {
        SettingsStore.Write<T>(key, value);
    }
}
