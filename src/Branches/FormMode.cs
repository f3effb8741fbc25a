namespace Branches
{
    /// <summary>
    /// How Reports2.VoucherPrintForm selects vouchers: by voucher type and number range, or by the
    /// ticked branches. Print is the plain voucher print, so it takes the voucher-number layout.
    /// </summary>
    public enum FormMode
    {
        ByVoucherNo = 0,
        ByBranch = 1,
        Print = ByVoucherNo
    }

    /// <summary>
    /// The same choice for VoucherReportForm: Voucher keeps the voucher type and number fields,
    /// Branch hides them and shows the branch list instead.
    /// </summary>
    public enum ReportMode
    {
        Voucher = 0,
        Branch = 1
    }
}
