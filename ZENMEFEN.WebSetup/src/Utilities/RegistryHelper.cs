/*
 * Reads and writes keys under HKEY_LOCAL_MACHINE. Methods taking an application name prefix it
 * with "Software\\", while those taking keyAddress use it as a path relative to LocalMachine. Each
 * of the six methods catches every exception and signals failure by returning false, null or an
 * empty string instead of throwing.
 */
using System;
using Microsoft.Win32;

namespace ZENMEFEN.WebSetup.Utilities
{
    public class RegistryHelper
    {
        /// <summary>
        /// Create the application key under Software if it does not exist.
        /// </summary>
        /// <returns>true on success</returns>
        public static bool CreateRegKey(string applicationName)
        {
            try
            {
                var currentRegKey = Registry.LocalMachine.OpenSubKey("Software\\" + applicationName);
                if (currentRegKey == null)
                {
                    Registry.LocalMachine.CreateSubKey("Software\\" + applicationName);
                }

                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        public static bool DeleteRegKeyValue(string applicationName, string valueName)
        {
            try
            {
                var currentRegKey = Registry.LocalMachine.OpenSubKey("Software\\" + applicationName, true);
                // The value is overwritten with an empty string rather than removed, and a missing
                // key still yields true because the null-conditional skips the write.
                currentRegKey?.SetValue(valueName, "");
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static bool DeleteFromLocalMachineSubKeyTree(string keyAddress)
        {
            try
            {
                // A key that does not exist makes DeleteSubKeyTree throw, so that case returns
                // false.
                Registry.LocalMachine.DeleteSubKeyTree(keyAddress);
                return true;
            }
            catch
            {
                return false;
            }
        }

        public static RegistryKey GetKeyFromLocalMachine(string keyAddress)
        {
            try
            {
                // Opened read-only; null comes back both when the key is absent and on any
                // exception.
                return Registry.LocalMachine.OpenSubKey(keyAddress);
            }
            catch
            {
                return null;
            }
        }

        public static bool SetLocalMachineKeyValue(string keyAddress, string valueName, string valueString)
        {
            try
            {
                // Opens the key writable and, if absent, creates it; CreateSubKey also creates any
                // missing intermediate keys.
                var currentRegKey = Registry.LocalMachine.OpenSubKey(keyAddress, true) ??
                                    Registry.LocalMachine.CreateSubKey(keyAddress);

                if (currentRegKey == null)
                    return false;

                currentRegKey.SetValue(valueName, valueString);
                return true;
            }
            catch (Exception e)
            {
                return false;
            }
        }

        /// <summary>
        /// Read a value of the application key under Software
        /// </summary>
        /// <returns>the value, or empty string if not found</returns>
        public static string GetRegKeyValue(string applicationName, string valueName)
        {
            try
            {
                var currentRegKey = Registry.LocalMachine.OpenSubKey("Software\\" + applicationName, true);
                if (currentRegKey != null)
                {
                    // A missing value returns null from GetValue, not the empty string, while a
                    // non-string value fails the cast and falls through to "".
                    return (string)currentRegKey.GetValue(valueName);
                }
            }
            catch
            {
                // ignored
            }

            return "";
        }
    }
}
