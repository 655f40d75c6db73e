/*
 * Records an application and its file types in the local machine registry, makes it the per-user
 * default for an extension while remembering what it replaced, and undoes both. Create returns
 * this class when the OS major version is below 6 and ApplicationAssociationRegistrar otherwise;
 * that subclass overrides IsDefault and SetDefault, which Unregister reaches through virtual
 * calls. RegisterFileTypes stores the capabilities path in a value named appName under the shared
 * key from lookup 1450674028. Unregister reads that value back to find each extension. All
 * registry access goes through SetKeyValue and GetKeyValue, which swallow errors.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;

/// <summary>
/// Provides a means of registering/unregistering file associations between applications and file extensions.
/// </summary>
internal class ShellNotifier : IDisposable
{
    /// <summary>
    /// Prefix of every per-extension prog id; the full id is this value followed by the upper-cased
    /// extension.
    /// </summary>
    private String progId;
    /// <summary>
    /// Used in key paths, as the value name under the shared key, and by the subclass as the
    /// registered application name.
    /// </summary>
    protected String appName;
    private bool disposed;

    protected ShellNotifier(string progId, string applicationName)
    {
        this.progId = progId;
        this.appName = applicationName;
    }

    /// <summary>
    /// Creates a new instance of the class. This function will return an instance of 
    /// either ShellNotifier or ApplicationAssociationRegistrar depending on the
    /// OS that the application is running on. The latter is returned on Vista
    /// and above.
    /// </summary>
    /// <param name="progId">The programmatic Id prefix used for the file types.</param>
    /// <param name="applicationName">The name of the application.</param>
    /// <returns>An instance of either ShellNotifier or ApplicationAssociationRegistrar.</returns>
    public static ShellNotifier Create(string progId, string applicationName)
    {
        if (Environment.OSVersion.Platform == PlatformID.Win32NT && Environment.OSVersion.Version.Major >= 6)
        {
            return ApplicationAssociationRegistrar.CreateModern(progId, applicationName);
        }
        return new ShellNotifier(progId, applicationName);
    }

    /// <summary>
    /// Registers the application and all the given file types.
    /// </summary>
    public void RegisterFileTypes(string rootName, string iconValue, string commandValue, string applicationName, string applicationDescription, IList<FileTypeInfo> types)
    {
        // Every other path is formatted from applicationKey, so all of them derive from rootName
        // and appName. The applicationName argument is only stored as a value and never shapes a
        // path.
        string applicationKey = String.Format(StringDecoder.Lookup(1450672377), rootName, appName);
        string capabilitiesKey = String.Format(StringDecoder.Lookup(1450672327), applicationKey);
        string iconKey = String.Format(StringDecoder.Lookup(1450672350), applicationKey);
        string commandKey = String.Format(StringDecoder.Lookup(1450672308), applicationKey);
        string fileAssociationsKey = String.Format(StringDecoder.Lookup(1450672273), capabilitiesKey);

        // Unregister and the subclass's tables find the capabilities key through this value, so
        // its data must stay the capabilities path.
        SetLocalMachineValue(StringDecoder.Lookup(1450674028), appName, capabilitiesKey);
        SetLocalMachineValue(applicationKey, null, appName);
        SetLocalMachineValue(iconKey, null, iconValue);
        SetLocalMachineValue(commandKey, null, commandValue);
        SetLocalMachineValue(capabilitiesKey, StringDecoder.Lookup(1450674002), applicationName);
        SetLocalMachineValue(capabilitiesKey, StringDecoder.Lookup(1450673960), applicationDescription);

        foreach (FileTypeInfo type in types)
        {
            // With progId "App" and extension ".txt", the prog id is "App.TXT". It is listed under
            // the associations key by extension and gets its own key holding the description, icon
            // path and open command.
            string typeProgId = progId + type.Extension.ToUpperInvariant();
            SetLocalMachineValue(fileAssociationsKey, type.Extension, typeProgId);
            SetMachineKeyValue(typeProgId, null, type.Description);
            SetMachineKeyValue(typeProgId + StringDecoder.Lookup(1450673925), null, type.IconPath);
            SetMachineKeyValue(typeProgId + StringDecoder.Lookup(1450673944), null, type.OpenCommand);
            if (type.HasEditCommand)
            {
                SetMachineKeyValue(typeProgId + StringDecoder.Lookup(1450674162), null, type.EditCommand);
            }
        }
    }

    /// <summary>
    /// Unregisters all the file types of the application.
    /// </summary>
    public void Unregister()
    {
        // A null result, from an app that was never registered or an unreadable key, makes the
        // method do nothing.
        string value = GetLocalMachineValueAt(StringDecoder.Lookup(1450674028), appName, null);

        if (value != null)
        {
            string fileAssociationsKey = String.Format(StringDecoder.Lookup(1450672273), value);

            RegistryKey key = null;
            string[] extensions;
            try
            {
                key = Registry.LocalMachine.OpenSubKey(fileAssociationsKey);

                if (key != null)
                {
                    extensions = key.GetValueNames();
                }
                else
                {
                    // Jumps to the catch, so a missing associations key ends the method early and
                    // leaves the application key and shared value in place.
                    throw new Exception();
                }
            }
            catch
            {
                return;
            }
            finally
            {
                if (key != null)
                {
                    key.Close();
                }
            }
            foreach (string extension in extensions)
            {
                if (extension != String.Empty)
                {
                    // Goes through the virtual SetDefault, so the subclass restores the previous
                    // application rather than a saved prog id.
                    SetDefault(extension, false);
                    string value2 = GetLocalMachineValueAt(fileAssociationsKey, extension, null);
                    if (value2 != null)
                    {
                        DeleteAssociation(value2);
                    }
                }
            }

            DeleteKey(value);
        }
    }

    /// <summary>
    /// Deletes the prog id's whole tree under the key from lookup 1450674124; a missing tree or
    /// denied access is ignored.
    /// </summary>
    void DeleteAssociation(string progId)
    {
        RegistryKey key = null;
        try
        {
            key = Registry.LocalMachine.OpenSubKey(StringDecoder.Lookup(1450674124), true);
            if (key != null)
            {
                key.DeleteSubKeyTree(progId);
            }
        }
        catch
        {
        }
        finally
        {
            if (key != null)
            {
                key.Close();
            }
        }
    }

    /// <summary>
    /// Removes appName's value from the shared key, then looks two levels up from keyPath. It
    /// deletes the appName subtree when the middle level ends with appName: for "A\B\App\Caps" and
    /// appName "App", subtree "App" is deleted from "A\B". Any exception, including an absent
    /// value, ends the method silently and skips the tree deletion.
    /// </summary>
    void DeleteKey(string keyPath)
    {
        RegistryKey key = null;
        try
        {
            key = Registry.LocalMachine.OpenSubKey(StringDecoder.Lookup(1450674028), true);
            if (key != null)
            {
                key.DeleteValue(appName);
                key.Close();
                // Closed and cleared so the variable can hold the second key and the finally block
                // closes only that one.
                key = null;
            }

            if (keyPath.LastIndexOf('\\') != -1)
            {
                String subKey = keyPath.Substring(0, keyPath.LastIndexOf('\\'));
                if (subKey.EndsWith(appName))
                {
                    if (subKey.LastIndexOf('\\') != -1)
                    {
                        String parentSubKey = subKey.Substring(0, subKey.LastIndexOf('\\'));

                        key = Registry.LocalMachine.OpenSubKey(parentSubKey, true);
                        if (key != null)
                        {
                            key.DeleteSubKeyTree(appName);
                        }
                    }
                }
            }
        }
        catch
        {
        }
        finally
        {
            if (key != null)
            {
                key.Close();
            }
        }
    }

    /// <summary>
    /// Determines if the application is the default program for an extension.
    /// </summary>
    /// <param name="extension">The file extension to check.</param>
    /// <returns>True if the application is the default. False otherwise.</returns>
    public virtual bool IsDefault(string extension)
    {
        // With the empty default, an existing key without a default value compares unequal. Null
        // comes only from a key that can't be opened.
        string value = GetUserValue(extension, null, string.Empty);
        return value != null && value == progId + extension.ToUpperInvariant();
    }

    /// <summary>
    /// Sets or resets the application as the default program for a particular extension.
    /// </summary>
    /// <param name="extension">The extension to register.</param>
    /// <param name="setAsDefault">Indicates whether the application should be set as the default program to open files with the extension.</param>
    public virtual void SetDefault(string extension, bool setAsDefault)
    {
        // Before replacing the user's default, the old prog id is saved in the value from lookup
        // 1450674083, unless it already is this application's id. An existing key with no default
        // saves an empty string.
        if (setAsDefault)
        {
            string typeProgId = progId + extension.ToUpperInvariant();
            string currentProgId = GetUserValue(extension, null, string.Empty);
            if (currentProgId != null && currentProgId != typeProgId)
            {
                SetUserKeyValue(extension, StringDecoder.Lookup(1450674083), currentProgId);
            }
            SetUserKeyValue(extension, null, typeProgId);
            return;
        }
        // Nothing changes unless this application is the current default. The saved prog id is
        // restored; if none was saved, the empty lookup default clears the extension's default
        // anyway.
        if (IsDefault(extension))
        {
            string previousProgId = GetUserValue(extension, StringDecoder.Lookup(1450674083), string.Empty);
            if (previousProgId != null)
            {
                SetUserKeyValue(extension, null, previousProgId);
                return;
            }
            SetUserKeyValue(extension, null, string.Empty);
        }
    }

    public static void NotifyShellChange()
    {
        // Sends a shell change notification with no item pointers; ClassesRootCleaner calls it
        // after deleting keys.
        Native.SHChangeNotify(134217728, 0, IntPtr.Zero, IntPtr.Zero);
    }

    #region Registry access methods

    /// <summary>
    /// Both key-value helpers format keyPath through lookup 1450674101, so the Get helpers with the
    /// same keyPath read the same locations.
    /// </summary>
    protected void SetUserKeyValue(string keyPath, string keyName, object value)
    {
        this.SetCurrentUserValue(String.Format(StringDecoder.Lookup(1450674101), keyPath), keyName, value);
    }

    protected void SetMachineKeyValue(string keyPath, string keyName, object value)
    {
        this.SetLocalMachineValue(String.Format(StringDecoder.Lookup(1450674101), keyPath), keyName, value);
    }

    protected void SetCurrentUserValue(string keyPath, string keyName, object value)
    {
        SetKeyValue(Registry.CurrentUser, keyPath, keyName, value);
    }

    protected void SetLocalMachineValue(string keyPath, string keyName, object value)
    {
        SetKeyValue(Registry.LocalMachine, keyPath, keyName, value);
    }

    /// <summary>
    /// Opens the key for writing, or creates it, then writes the value; a null keyName sets the
    /// key's default value. Exceptions are swallowed, so callers can't tell whether the write
    /// succeeded.
    /// </summary>
    private void SetKeyValue(RegistryKey registryKeyHive, string keyPath, string keyName, object value)
    {
        RegistryKey key = null;

        try
        {
            RegistryKey parentKey = registryKeyHive.OpenSubKey(keyPath, true);
            if (parentKey != null)
            {
                key = parentKey;
            }
            else
            {
                key = registryKeyHive.CreateSubKey(keyPath);
            }

            key.SetValue(keyName, value);
        }
        catch
        {
        }
        finally
        {
            if (key != null)
            {
                key.Close();
            }
        }
    }

    protected string GetUserValue(string keyPath, string keyName, object defaultValue)
    {
        return GetCurrentUserValueAt(String.Format(StringDecoder.Lookup(1450674101), keyPath), keyName, defaultValue);
    }

    protected string GetMachineValue(string keyPath, string keyName, object defaultValue)
    {
        return GetLocalMachineValueAt(String.Format(StringDecoder.Lookup(1450674101), keyPath), keyName, defaultValue);
    }

    protected string GetCurrentUserValueAt(string keyPath, string keyName, object defaultValue)
    {
        return GetKeyValue(Registry.CurrentUser, keyPath, keyName, defaultValue);
    }

    protected string GetLocalMachineValueAt(string keyPath, string keyName, object defaultValue)
    {
        return GetKeyValue(Registry.LocalMachine, keyPath, keyName, defaultValue);
    }

    /// <summary>
    /// Returns null when the key is missing or any error occurs, including a stored value that
    /// isn't a string. It returns defaultValue when the key exists but lacks the value.
    /// </summary>
    private string GetKeyValue(RegistryKey key, string keyPath, string keyName, object defaultValue)
    {
        string value = null;
        RegistryKey regKey = null;

        try
        {
            RegistryKey parentKey = key.OpenSubKey(keyPath);
            if (parentKey != null)
            {
                regKey = parentKey;
            }

            if (regKey != null)
            {
                value = (string)regKey.GetValue(keyName, defaultValue);
            }

            return value;
        }
        catch
        {
            return null;
        }
        finally
        {
            if (regKey != null)
            {
                regKey.Close();
            }
        }
    }

    #endregion

    #region IDisposable Members

    /// <summary>
    /// Finalization is suppressed first, and the disposed flag checked under a lock makes later
    /// calls no-ops.
    /// </summary>
    public void Dispose()
    {
        GC.SuppressFinalize(this);
        Dispose(true);
    }

    /// <summary>
    /// Passes false, so ReleaseResources, which releases a COM object in the subclass, never runs
    /// from the finalizer.
    /// </summary>
    ~ShellNotifier()
    {
        Dispose(false);
    }

    void Dispose(bool disposing)
    {
        lock (this)
        {
            if (!disposed)
            {
                if (disposing)
                    ReleaseResources();

                disposed = true;
            }
        }
    }

    protected virtual void ReleaseResources()
    {
    }

    #endregion

    /// <summary>
    /// Data for one file type; EditCommand is written only when HasEditCommand is true.
    /// </summary>
    public sealed class FileTypeInfo
    {
        public string Extension;
        public string Description;
        public string IconPath;
        public string OpenCommand;
        public string EditCommand;
        public bool HasEditCommand;

        public FileTypeInfo(string extension, string description, string iconPath, string openCommand, string editCommand, bool hasEditCommand)
        {
            Extension = extension;
            Description = description;
            IconPath = iconPath;
            OpenCommand = openCommand;
            EditCommand = editCommand;
            HasEditCommand = hasEditCommand;
        }
    }
}
