using App;
using Localization;

namespace Branches
{
    internal static class SerialKeyBuilder
    {
        private static string ll = StringTable.kg();
        private static string lM = StringTable.kH();
        private static string lm = StringTable.kh();
        private static string lN = StringTable.kI();

        public static string GetSerialPart()
        {
            string serial = CryptoHelper.DecryptString(AppHelpers.GetEntryValue(StringTable.ki()), StartupChecks.CipherKey, StartupChecks.CipherIv).Substring(12).Trim();
            return serial;
        }
        public static string GetSerialKey()
        {
            string serial = CryptoHelper.DecryptString(AppHelpers.GetEntryValue(StringTable.ki()), StartupChecks.CipherKey, StartupChecks.CipherIv).Substring(12).Trim();
            serial = CryptoHelper.DoubleMd5(ll + serial + lM + lm).Substring(0, 24);
            return serial;
        }
        public static string GetExtendedSerialKey()
        {
            string serial = CryptoHelper.DecryptString(AppHelpers.GetEntryValue(StringTable.ki()), StartupChecks.CipherKey, StartupChecks.CipherIv).Substring(12).Trim();
            serial = serial + StringTable.CachedString314() + CryptoHelper.DoubleMd5(ll + serial + lm + lN).Substring(0, 12);
            return serial;
        }
    }
}
