/*
 * Queries and changes default programs through the system's IApplicationAssociationRegistration
 * COM object, created once in the constructor from its CLSID. If creation fails, registration
 * stays null, so IsDefault returns false and SetDefault does nothing. Taking over an extension
 * saves the name of the program being replaced under the user's extension key, and resetting maps
 * that name back to an application for SetAppAsDefault. Two tables, built once on first use from
 * every application under the shared key, translate prog ids and extensions into program names.
 * Dispose releases the COM object.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Microsoft.Win32;

/// <summary>
/// Provides a means of registering/unregistering file associations between applications and file extensions.
/// </summary>
internal sealed class ApplicationAssociationRegistrar : ShellNotifier
{
    /// <summary>
    /// Null when the COM object couldn't be created; both overrides check it first.
    /// </summary>
    Native.IApplicationAssociationRegistration registration;
    IDictionary<string, string> defaultProgramsApplicationTable;
    IDictionary<string, string> defaultProgramsExtensionTable;

    private ApplicationAssociationRegistrar(string progId, string applicationName) :
        base(progId, applicationName)
    {
        object instance = null;
        try
        {
            // The true argument makes an unregistered CLSID throw, which leaves registration null.
            // An object that was created but fails the cast is released in the catch.
            instance = Activator.CreateInstance(Type.GetTypeFromCLSID(Native.ApplicationAssociationRegistrationGuid, true));
            this.registration = (Native.IApplicationAssociationRegistration)instance;
        }
        catch
        {
            if (instance != null)
                Marshal.FinalReleaseComObject(instance);
        }
    }

    /// <summary>
    /// Creates a new instance of the class that uses the application association
    /// registration of Vista and above.
    /// </summary>
    /// <param name="progId">The programmatic Id prefix used for the file types.</param>
    /// <param name="applicationName">The name of the application.</param>
    /// <returns>An instance of ApplicationAssociationRegistrar.</returns>
    public static ShellNotifier CreateModern(string progId, string applicationName)
    {
        return new ApplicationAssociationRegistrar(progId, applicationName);
    }

    public override bool IsDefault(string extension)
    {
        if (registration != null)
        {
            bool setIsDefault = false;
            int returnValue = registration.QueryAppIsDefault(extension, Native.ASSOCIATIONTYPE.AT_FILEEXTENSION, Native.ASSOCIATIONLEVEL.AL_EFFECTIVE, appName, out setIsDefault);
            // Any nonzero return is treated as not default.
            if (returnValue == 0)
                return setIsDefault;
            else
                return false;
        }

        return false;
    }

    public override void SetDefault(string extension, bool setAsDefault)
    {
        if (registration != null)
        {
            if (setAsDefault)
            {
                String oldDefaultProgId = null;
                // The effective default prog id is translated to a program name and saved only
                // when the query succeeds and the program is not this application.
                int ret = registration.QueryCurrentDefault(extension, Native.ASSOCIATIONTYPE.AT_FILEEXTENSION, Native.ASSOCIATIONLEVEL.AL_EFFECTIVE, out oldDefaultProgId);
                if (ret == 0)
                {
                    string programName = this.GetProgramName(oldDefaultProgId);
                    if (programName != null && programName != appName)
                    {
                        SetUserKeyValue(extension, StringDecoder.Lookup(1450674064), programName);
                    }
                }
                registration.SetAppAsDefault(appName, extension, Native.ASSOCIATIONTYPE.AT_FILEEXTENSION);
                return;
            }

            if (IsDefault(extension))
            {
                // When nothing was saved, the lookup falls back to the first program registered
                // for the extension. With no such program the result is null and nothing is
                // restored.
                String lastDefaultApplicationString = GetUserValue(extension, StringDecoder.Lookup(1450674064), null);
                String lastDefaultApplication = GetAppProgIdFromProgName(lastDefaultApplicationString, extension);
                if (lastDefaultApplication != null)
                    registration.SetAppAsDefault(lastDefaultApplication, extension, Native.ASSOCIATIONTYPE.AT_FILEEXTENSION);
            }
        }
    }

    /// <summary>
    /// A name still listed under the shared key is returned as is. Otherwise the first application
    /// found registering the extension is used, and failing that the original name comes back
    /// unchanged, possibly null.
    /// </summary>
    string GetAppProgIdFromProgName(string programName, string extension)
    {
        string appProgId = programName;

        if (appProgId != null && GetLocalMachineValueAt(StringDecoder.Lookup(1450674028), programName, null) != null)
        {
            return programName;
        }

        if (defaultProgramsExtensionTable == null)
            InitDefaultProgramsTable();

        if (defaultProgramsExtensionTable.ContainsKey(extension))
            return defaultProgramsExtensionTable[extension];

        return appProgId;
    }

    string GetProgramName(string programId)
    {
        if (defaultProgramsApplicationTable == null)
            InitDefaultProgramsTable();

        if (defaultProgramsApplicationTable.ContainsKey(programId))
            return defaultProgramsApplicationTable[programId];

        return null;
    }

    /// <summary>
    /// Both tables are created before the scan so they are never null afterwards. An exception
    /// stops the scan and keeps whatever was already added.
    /// </summary>
    private void InitDefaultProgramsTable()
    {
        this.defaultProgramsExtensionTable = new Dictionary<string, string>();
        this.defaultProgramsApplicationTable = new Dictionary<string, string>();

        RegistryKey regKey = null;
        RegistryKey subKey = null;
        try
        {
            regKey = Registry.LocalMachine.OpenSubKey(StringDecoder.Lookup(1450674028));

            if (regKey != null)
            {
                string[] programNames = regKey.GetValueNames();

                foreach (string programName in programNames)
                {
                    if (programName != String.Empty)
                    {
                        // Each value under the shared key holds a capabilities path, and the
                        // associations key is formatted from it the same way RegisterFileTypes
                        // does.
                        string programAssociationKey = String.Format(StringDecoder.Lookup(1450672273), regKey.GetValue(programName));
                        subKey = Registry.LocalMachine.OpenSubKey(programAssociationKey);

                        if (subKey != null)
                        {
                            string[] capabilities = subKey.GetValueNames();
                            foreach (string capability in capabilities)
                            {
                                if (capability != String.Empty)
                                {
                                    // Extensions are stored lower-cased, and the first application
                                    // read wins for both an extension and a prog id.
                                    if (!defaultProgramsExtensionTable.ContainsKey(capability.ToLowerInvariant()))
                                        defaultProgramsExtensionTable.Add(capability.ToLowerInvariant(), programName);

                                    string appProgId = (string)subKey.GetValue(capability);
                                    if (!defaultProgramsApplicationTable.ContainsKey(appProgId))
                                        defaultProgramsApplicationTable.Add(appProgId, programName);
                                }
                            }
                            subKey.Close();
                            // Cleared after closing, so the finally block closes only a subkey
                            // left open by an exception.
                            subKey = null;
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
            if (regKey != null)
                regKey.Close();

            if (subKey != null)
                subKey.Close();
        }
    }

    /// <summary>
    /// Cleared after release so later checks see null; runs only from Dispose, never from the
    /// finalizer.
    /// </summary>
    protected override void ReleaseResources()
    {
        if (registration != null)
        {
            Marshal.FinalReleaseComObject(registration);
            registration = null;
        }

        base.ReleaseResources();
    }
}
