/*
 * Stores per-instance client ids in the current user's registry, reads the machine-wide
 * installed-apps keys, and builds a shared cache folder path. Client ids live under one writable
 * HKCU subkey that is created when it is missing, so get, set and delete work even before any id
 * was stored. The installed-apps lookups open keys read-only and try the native path before the
 * Wow6432Node path.
 */
using System;
using Telbezo.Palplus.Integration.Driver.Exceptions;
using Microsoft.Win32;
using System.IO;

namespace Telbezo.Palplus.Integration.Driver.Implementation
{
    // Registry functionality for remote management of the driver. This registry functionality
    // stores client ids of registered clients (instances) to that we can always out-wait a timed-out
    // client session

    internal static class DriverRegistry
    {
        private const string ClientIdPath = @"Software\PAL3 System\Integration\ClientId\";

        /// <summary>
        /// Cached result of DataCacheFolder; it stays null until the property is first read.
        /// </summary>
        private static string _dataCacheFolder;

        /// <summary>
        /// Returns null when no value is stored under instanceName. A stored Guid comes back as its
        /// string form.
        /// </summary>
        public static string GetClientId(string instanceName)
        {
            var key = GetClientIDsRegistryKey();
            if (key != null)
            {
                return (String)key.GetValue(instanceName, null);
            }
            return null;
        }

        /// <summary>
        /// Passing false to DeleteValue means a missing value is ignored instead of throwing.
        /// </summary>
        public static void DeleteClientId(String instanceName)
        {
            var key = GetClientIDsRegistryKey();
            key?.DeleteValue(instanceName, false);
        }

        /// <summary>
        /// RegistryKey.SetValue stores a Guid through its string form, which is why GetClientId
        /// casts the value to String.
        /// </summary>
        public static void SetClientId(String instanceName, Guid clientId)
        {
            var key = GetClientIDsRegistryKey();
            key?.SetValue(instanceName, clientId);
        }

        /// <summary>
        /// Opens the subkey with write access and falls back to creating it when it does not exist;
        /// callers still null-check the result.
        /// </summary>
        private static RegistryKey GetClientIDsRegistryKey()
        {           
            return Registry.CurrentUser.OpenSubKey(ClientIdPath, true) ?? 
                Registry.CurrentUser.CreateSubKey(ClientIdPath);
        }

        // gets the system registry entry. Used by the setup program and recover conversion
        internal static RegistryKey GetInstalledAppsRegistryKey()
        {
            // Tries the native path first, then the 32-bit redirected Wow6432Node path, and
            // returns null when neither key exists.
            var key = Registry.LocalMachine.OpenSubKey(@"Software\PAL3 System\Integration\InstalledApps" );
            if (key == null)
            {
                key = Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\PAL3 System\Integration\InstalledApps");
            }
            return key;
        }
        
        //version-agnostic
        internal static RegistryKey GetVersionUnspecificAppsRegistryKey()
        {
            // Uses the same native-then-Wow6432Node fallback for the version-independent subkey.
            var key = Registry.LocalMachine.OpenSubKey(@"Software\PAL3 System\Integration\InstalledApps\VersionUnspecific");
            if (key == null)
            {
                key = Registry.LocalMachine.OpenSubKey(
                    @"Software\Wow6432Node\PAL3 System\Integration\InstalledApps\VersionUnspecific");
            }
            return key;
        }

        /// <summary>
        /// Built on first access under the common application data folder and reused on later
        /// reads.
        /// </summary>
        internal static string DataCacheFolder
        {
            get
            {
                if (_dataCacheFolder == null)
                {
                    _dataCacheFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"PAL3 System\Integration\Cache");
                }
                return _dataCacheFolder;
            }
        }
    }
}
