using Microsoft.Win32;

using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;
using System.Security;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;

#region IniFile
internal sealed class IniFile
{
    public string FilePath;

    [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
    private static extern long WritePrivateProfileString(string section, string key, string value, string filePath);

    [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
    private static extern int GetPrivateProfileString(string section, string key, string defaultValue, System.Text.StringBuilder result, int size, string filePath);

    public IniFile(string path)
    {
        FilePath = path;
    }

    public void WriteValue(string section, string key, string value)
    {
        WritePrivateProfileString(section, key, value, FilePath);
    }

    public string ReadValue(string section, string key)
    {
        System.Text.StringBuilder result = new System.Text.StringBuilder(255);
        GetPrivateProfileString(section, key, string.Empty, result, 255, FilePath);
        return result.ToString();
    }

    public string ReadValueOrDefault(string section, string key, string defaultValue)
    {
        System.Text.StringBuilder result = new System.Text.StringBuilder(255);
        GetPrivateProfileString(section, key, defaultValue, result, 255, FilePath);
        return result.ToString();
    }
}
#endregion
