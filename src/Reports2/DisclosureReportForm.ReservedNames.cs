/*
 * Checks whether a name is one of the reserved strings from Localization.StringTable, with a
 * larger set checked only when the caller asks for it.
 */
namespace Reports2
{
    using Microsoft.VisualBasic.CompilerServices;
    using System.Windows.Forms;

    public partial class DisclosureReportForm : App.Controls.FileDropControl
    {
        /// <summary>
        /// Returns true when name equals ME() or Me(), and also Rp(), RQ() or Rq() when
        /// includeExtended is set.
        /// </summary>
        private bool IsReservedName(string name, bool includeExtended)
        {
            bool isBaseName;
            // CompareString with false compares case-sensitively, so casing matters, and zero
            // means equal.
            if (((Operators.CompareString(name, Localization.StringTable.ME(), false) != 0) && (Operators.CompareString(name, Localization.StringTable.Me(), false) != 0)))
            {
                isBaseName = false;
            }
            else
            {
                isBaseName = true;
            }
            if (isBaseName)
            {
                return true;
            }
            if (includeExtended && (((Operators.CompareString(name, Localization.StringTable.Rp(), false) == 0) || (Operators.CompareString(name, Localization.StringTable.RQ(), false) == 0)) || (Operators.CompareString(name, Localization.StringTable.Rq(), false) == 0)))
            {
                return true;
            }
            return false;
        }
    }
}
