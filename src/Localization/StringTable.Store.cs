using System.Globalization;

namespace Localization
{
    internal partial class StringTable
    {
        // One entry per slot; the highest slot any accessor uses is 10038.
        private static readonly string[] Cache = new string[10039];

        // The encoded store that start and length point into is not part of the project, so
        // nothing is decoded here. The slot gets a placeholder made from its number alone, the same
        // on every call, so a name one line writes and another reads through the same accessor
        // still matches.
        private static string DecodeAndCache(int slot, int start, int length)
        {
            string text = "s" + slot.ToString(CultureInfo.InvariantCulture);
            Cache[slot] = text;
            return text;
        }
    }
}
