/*
 * Deletes a prog id's class key from the classes root. It then clears that prog id from every root
 * subkey whose name starts with the looked-up prefix and whose default value names it, and finally
 * notifies the shell.
 */
using System;
using System.Security;
using Microsoft.Win32;

internal sealed class ClassesRootCleaner
{
    public static void DeleteClassKey(string progId)
    {
        // Checked first because DeleteSubKeyTree throws when the subkey is absent.
        using (RegistryKey key = Registry.ClassesRoot.OpenSubKey(progId))
        {
            if (key != null)
            {
                Registry.ClassesRoot.DeleteSubKeyTree(progId);
            }
        }

        foreach (string subKeyName in Registry.ClassesRoot.GetSubKeyNames())
        {
            if (subKeyName.StartsWith(StringDecoder.Lookup(1450677092)))
            {
                try
                {
                    using (RegistryKey extensionKey = Registry.ClassesRoot.OpenSubKey(subKeyName, true))
                    {
                        if ((string)extensionKey.GetValue(string.Empty) == progId)
                        {
                            Console.WriteLine(extensionKey.ValueCount.ToString());
                            // A key holding at most its default value and no subkeys is deleted
                            // outright; otherwise only the default value is removed, so other data
                            // survives. Only SecurityException is caught, and other errors
                            // propagate.
                            if (extensionKey.ValueCount < 2 && extensionKey.SubKeyCount == 0)
                            {
                                Registry.ClassesRoot.DeleteSubKey(subKeyName, false);
                            }
                            else
                            {
                                extensionKey.DeleteValue(string.Empty);
                            }
                        }
                    }
                }
                catch (SecurityException ex)
                {
                    Console.WriteLine(ex.Message);
                }
            }
        }

        ShellNotifier.NotifyShellChange();
    }
}
