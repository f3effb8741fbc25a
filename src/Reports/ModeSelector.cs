/*
 * Picks the search name for a report selection form by matching the given mode string against two
 * mode names.
 */
namespace Reports
{
    using App.Controls;
    using Branches;
    using Localization;
    using Microsoft.VisualBasic.CompilerServices;

    public class ModeSelector : ReportSelectionForm
    {
        public ModeSelector(CustomTabPage l, string m) : base(l)
        {
            string n = m;
            // The comparison is binary and case-sensitive, and a mode matching neither name sets
            // no search name here.
            if (Operators.CompareString(n, StringTable.GetFirstModeName(), false) == 0)
            {
                this.SetSearchName(StringTable.GetFirstSearchName());
            }
            else if (Operators.CompareString(n, StringTable.GetSecondModeName(), false) == 0)
            {
                this.SetSearchName(StringTable.GetSecondSearchName());
            }
        }
    }
}
