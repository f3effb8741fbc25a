/*
 * Sets shared startup state: a machine identifier from the string table, initialized and
 * registration-pending flags, and the default error message.
 */
using Microsoft.VisualBasic.CompilerServices;
using App;
using Localization;

namespace Branches
{
    [StandardModule()]
    internal sealed class SessionSetup
    {
        public static void Initialize()
        {
            StartupChecks.MachineId = StringTable.CachedString405();
            StartupChecks.IsInitialized = true;
            StartupChecks.IsRegistrationPending = true;
            AppConfig.ErrorMessage = StringTable.DefaultErrorText();
        }
    }
}
