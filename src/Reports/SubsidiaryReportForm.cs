using App.Controls;

namespace Reports
{
    /// <summary>
    /// Page control for the subsidiary report function code. It has no controls of its own: like
    /// DocumentForm it registers itself as the Session of the tab page hosting it and accepts
    /// dropped files.
    /// </summary>
    public class SubsidiaryReportForm : DocumentForm
    {
        public SubsidiaryReportForm(CustomTabPage page) : base(page)
        {
        }
    }
}
