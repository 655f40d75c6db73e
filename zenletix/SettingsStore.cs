using System;
using Microsoft.Win32;

/// <summary>
/// Keeps the program's settings as named values under HKCU\&lt;Defaults.LabelText&gt;, the key the
/// share forms keep their data in.
/// </summary>
internal static class SettingsStore
{
    /// <summary>Returns the stored value, or defaultValue when none is stored under key.</summary>
    public static T Read<T>(string key, T defaultValue)
    {
        RegistryKey settings = Registry.CurrentUser.CreateSubKey(Defaults.LabelText);
        object value = settings.GetValue(key);
        settings.Close();
        if (value == null)
            return defaultValue;
        return (T)Convert.ChangeType(value, typeof(T));
    }

    public static void Write<T>(string key, T value)
    {
        RegistryKey settings = Registry.CurrentUser.CreateSubKey(Defaults.LabelText);
        settings.SetValue(key, value);
        settings.Close();
    }
}
