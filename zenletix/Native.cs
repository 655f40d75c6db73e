/*
 * The shell calls of the file-association classes: the default-programs COM object that
 * ApplicationAssociationRegistrar creates from its CLSID (IApplicationAssociationRegistration, with
 * its association type and level), and the shell's change notification that ShellNotifier sends
 * after the registry has changed. Both exist only on Windows. Elsewhere (Mono) the CLSID is not
 * registered, so creating the object fails and ApplicationAssociationRegistrar keeps no object; and
 * with no shell to tell, SHChangeNotify does nothing.
 */
using System;
using System.Runtime.InteropServices;

internal static class Native
{
    private static readonly bool windows = Environment.OSVersion.Platform == PlatformID.Win32NT;

    /// <summary>CLSID of the ApplicationAssociationRegistration coclass.</summary>
    public static readonly Guid ApplicationAssociationRegistrationGuid = new Guid("591209c7-767b-42b2-9fba-44ee4615f2c7");

    public enum ASSOCIATIONTYPE
    {
        AT_FILEEXTENSION,
        AT_URLPROTOCOL,
        AT_STARTMENUCLIENT,
        AT_MIMETYPE
    }

    public enum ASSOCIATIONLEVEL
    {
        AL_MACHINE,
        AL_EFFECTIVE,
        AL_USER
    }

    /// <summary>
    /// The methods in their vtable order up to SetAppAsDefault; QueryAppIsDefaultAll only holds its
    /// slot. Each returns its HRESULT.
    /// </summary>
    [ComImport, Guid("4e530b0a-e611-4c77-a3ac-9031d022281b"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IApplicationAssociationRegistration
    {
        [PreserveSig]
        int QueryCurrentDefault([MarshalAs(UnmanagedType.LPWStr)] string query, ASSOCIATIONTYPE type, ASSOCIATIONLEVEL level, [MarshalAs(UnmanagedType.LPWStr)] out string association);

        [PreserveSig]
        int QueryAppIsDefault([MarshalAs(UnmanagedType.LPWStr)] string query, ASSOCIATIONTYPE type, ASSOCIATIONLEVEL level, [MarshalAs(UnmanagedType.LPWStr)] string appRegistryName, [MarshalAs(UnmanagedType.Bool)] out bool isDefault);

        [PreserveSig]
        int QueryAppIsDefaultAll(ASSOCIATIONLEVEL level, [MarshalAs(UnmanagedType.LPWStr)] string appRegistryName, [MarshalAs(UnmanagedType.Bool)] out bool isDefault);

        [PreserveSig]
        int SetAppAsDefault([MarshalAs(UnmanagedType.LPWStr)] string appRegistryName, [MarshalAs(UnmanagedType.LPWStr)] string set, ASSOCIATIONTYPE setType);
    }

    [DllImport("shell32.dll", EntryPoint = "SHChangeNotify")]
    private static extern void ShellChangeNotify(int eventId, int flags, IntPtr item1, IntPtr item2);

    /// <summary>SHChangeNotify; does nothing where there is no Windows shell.</summary>
    public static void SHChangeNotify(int eventId, int flags, IntPtr item1, IntPtr item2)
    {
        if (windows)
        {
            ShellChangeNotify(eventId, flags, item1, item2);
        }
    }
}
