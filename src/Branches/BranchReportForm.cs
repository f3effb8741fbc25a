using App.Controls;
using Localization;

namespace Branches
{
    /// <summary>
    /// The voucher report in branch mode: the voucher type and number fields are hidden and the
    /// vouchers are chosen by date range and the ticked branches.
    /// </summary>
    public class BranchReportForm : VoucherReportForm
    {
        public BranchReportForm(CustomTabPage page) : base(page, StringTable.GetText4(), ReportMode.Branch)
        {
        }
    }
}
