/*
 * Writes one registry value from command-line arguments. Main checks for exactly five arguments,
 * converts the type and hive codes to long, and passes everything to SetKeyValue. SetKeyValue
 * opens the 32-bit view of the chosen hive, opens or creates the subkey for writing, and stores
 * the data as a string or a 32-bit integer. Any exception ends the program with exit code 1.
 */
namespace DLHelper;

using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using Microsoft.Win32;

[StandardModule]
internal sealed class modRegistry
{
    private const int HKEY_LOCAL_MACHINE = -2147483646;
    private const int HKEY_CURRENT_USER = -2147483647;
    private const int HKEY_CLASSES_ROOT = -2147483648;
    private const int REG_SZ = 1;
    private const int REG_DWORD = 4;

    // Set Value
    private static void SetKeyValue(string sKeyName, string sValueName, string vValueSetting, long lValueType, long lPredefinedKey)
    {
        int iRtn;
        RegistryKey hKey;

        // The hive codes match the constants above, and any other code falls back to LocalMachine,
        // so an unknown value such as 0 still writes there.
        switch (lPredefinedKey)
        {
            case HKEY_CLASSES_ROOT:
                hKey = RegistryKey.OpenBaseKey(RegistryHive.ClassesRoot, RegistryView.Registry32);
                break;
            case HKEY_CURRENT_USER:
                hKey = RegistryKey.OpenBaseKey(RegistryHive.CurrentUser, RegistryView.Registry32);
                break;
            case HKEY_LOCAL_MACHINE:
                hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                break;
            default:
                hKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Registry32);
                break;
        }

        // Passing true opens the subkey for writing; a read-only handle would make SetValue fail.
        RegistryKey hKeyResult = hKey.OpenSubKey(sKeyName, true);

        // A missing subkey is created along with any missing parents, for example "Software\A\B"
        // when only Software exists.
        if (hKeyResult is null)
        {
            hKeyResult = hKey.CreateSubKey(sKeyName);
            if (hKeyResult is null)
            {
                return;
            }
        }

        // Types other than 1 or 4 write nothing, even though a missing key has already been
        // created by this point.
        switch (lValueType)
        {
            case REG_SZ:
                {
                    hKeyResult.SetValue(sValueName, vValueSetting);
                    break;
                }
            case REG_DWORD:
                {
                    // Non-numeric data throws here, and Main reports it through the exit code.
                    iRtn = Conversions.ToInteger(vValueSetting);
                    hKeyResult.SetValue(sValueName, iRtn);
                    break;
                }
        }

        hKeyResult.Close();
        hKey.Close();
    }

    [STAThread]
    public static void Main()
    {
        // Any other argument count skips all work and leaves the exit code at 0.
        if (My.MyProject.Application.CommandLineArgs.Count == 5)
        {
            try
            {
                var sKeyName = My.MyProject.Application.CommandLineArgs[0];
                var sValueName = My.MyProject.Application.CommandLineArgs[1];
                var vValueSetting = My.MyProject.Application.CommandLineArgs[2];
                // A non-numeric type or hive argument throws here and also ends with exit code 1.
                var lValueType = Conversions.ToLong(My.MyProject.Application.CommandLineArgs[3]);
                var lPredefinedKey = Conversions.ToLong(My.MyProject.Application.CommandLineArgs[4]);

                SetKeyValue(sKeyName, sValueName, vValueSetting, lValueType, lPredefinedKey);
            }
            catch (Exception e)
            {
                // A failure exits with code 1, so the caller knows that the value was not written.
                ProjectData.SetProjectError(e);
                Environment.ExitCode = 1;
                ProjectData.ClearProjectError();
            }
        }
    }
}
