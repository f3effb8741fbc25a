using System;
using Microsoft.Win32;
using Localization;

namespace App
{
    /// <summary>
    /// Reads the settings other programs leave in the registry: where an application is
    /// installed (its "App Paths" entry) and which framework versions are present. On Mono the
    /// registry is Mono's file-backed store, so entries written by Windows installers are simply
    /// absent there and every lookup gives an empty answer.
    /// </summary>
    [Microsoft.VisualBasic.CompilerServices.StandardModule]
    internal sealed class RegistryConfig
    {
        private const string AppPathsKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\App Paths\";
        private const string FrameworkKey = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\";

        /// <summary>
        /// The folder of an installed program, by its executable name, with a trailing separator;
        /// empty when it is not installed.
        /// </summary>
        internal static string ReadSetting(string executable)
        {
            string folder = ReadValue(Registry.LocalMachine, AppPathsKey + executable, "Path");
            if (folder.Length == 0)
            {
                string full = ReadValue(Registry.LocalMachine, AppPathsKey + executable, StringTable.GetText4());
                if (full.Length != 0)
                {
                    folder = System.IO.Path.GetDirectoryName(full.Trim('"'));
                }
            }
            if (folder.Length != 0 && !folder.EndsWith(System.IO.Path.DirectorySeparatorChar.ToString()))
            {
                folder = folder + System.IO.Path.DirectorySeparatorChar;
            }
            return folder;
        }

        internal static bool IsPrimaryInstalled() { return ReadSetting(StringTable.KB()).Length != 0; }
        internal static bool IsSecondaryInstalled() { return ReadSetting(StringTable.Kb()).Length != 0; }
        internal static bool IsTertiaryInstalled() { return ReadSetting(StringTable.KC()).Length != 0; }
        internal static bool IsQuaternaryInstalled() { return ReadSetting(StringTable.Kc()).Length != 0; }
        internal static bool IsQuinaryInstalled() { return ReadSetting(StringTable.KD()).Length != 0; }
        internal static bool IsSenaryInstalled() { return ReadSetting(StringTable.Kd()).Length != 0; }
        internal static bool IsSeptenaryInstalled() { return ReadSetting(StringTable.KE()).Length != 0; }
        internal static bool IsOctonaryInstalled() { return ReadSetting(StringTable.Ke()).Length != 0; }

        /// <summary>
        /// The installed framework release (the v4 "Full" entry): [0] its version, [1] its
        /// release number; empty texts when absent.
        /// </summary>
        internal static string[] GetDefaultPaths()
        {
            return new string[] {
                ReadValue(Registry.LocalMachine, FrameworkKey + @"v4\Full", "Version"),
                ReadValue(Registry.LocalMachine, FrameworkKey + @"v4\Full", "Release")
            };
        }

        /// <summary>
        /// The same for a version 3 runtime: [0] the v3.5 version, [1] its service pack.
        /// </summary>
        internal static string[] GetPaths()
        {
            return new string[] {
                ReadValue(Registry.LocalMachine, FrameworkKey + "v3.5", "Version"),
                ReadValue(Registry.LocalMachine, FrameworkKey + "v3.5", "SP")
            };
        }

        private static string ReadValue(RegistryKey root, string path, string name)
        {
            try
            {
                using (RegistryKey key = root.OpenSubKey(path))
                {
                    object value = key == null ? null : key.GetValue(name);
                    return value == null ? StringTable.GetText4() : value.ToString();
                }
            }
            catch (Exception)
            {
                return StringTable.GetText4();
            }
        }
    }
}
