/*
 * Reads and writes named string values under one per-user registry key; reading never creates the
 * key, while writing creates it when it is absent.
 */
using System;
using Microsoft.Win32;

namespace QuickStartButton
{
    /// <summary>
    /// String values under HKEY_CURRENT_USER\Software\QuickStartButton.
    /// </summary>
    public class RegistryAccess
    {
        const String REGISTRY_KEY = @"Software\QuickStartButton";

        public static String GetStringRegistryValue(String name, String defaultValue)
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(REGISTRY_KEY))
            {
                // A missing key gives the caller's default, and the cast throws if the stored
                // value is not a string.
                if (key == null)
                    return defaultValue;
                return (String)key.GetValue(name, defaultValue);
            }
        }

        public static void SetStringRegistryValue(String name, String value)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(REGISTRY_KEY))
            {
                key.SetValue(name, value);
            }
        }
    }
}
