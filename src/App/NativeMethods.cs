using System;
using System.Runtime.InteropServices;

namespace App
{
    /// <summary>Windows calls the program makes directly.</summary>
    internal static class NativeMethods
    {
        [DllImport("user32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int RegisterWindowMessage(string lpString);

        /// <summary>
        /// The window message number registered under the name, shared by every program that
        /// registers the same name. Where the call cannot be made (no user32, as on Mono) the
        /// result is the call's own failure value, 0.
        /// </summary>
        internal static int RegisterPathMessage(string name)
        {
            try
            {
                return RegisterWindowMessage(name);
            }
            catch (DllNotFoundException)
            {
                return 0;
            }
            catch (EntryPointNotFoundException)
            {
                return 0;
            }
        }
    }
}
