/*
 * Sets up a report selection page for export, choosing the full or basic search name according to
 * fullExport.
 */
#pragma warning disable 1591

namespace Reports
{
    public class ExportSession : global::Branches.ReportSelectionForm
    {
        public ExportSession(global::App.Controls.CustomTabPage page, bool fullExport) : base(page)
        {
            if (fullExport)
            {
                this.SetSearchName(Localization.StringTable.ExportSearchName());
            }
            else
            {
                this.SetSearchName(Localization.StringTable.BasicExportSearchName());
                // A basic export writes the export file filter only when
                // StartupChecks.IsUpgradeCandidate is false.
                if ((!global::Branches.StartupChecks.IsUpgradeCandidate))
                    this.WriteFileFilter(Localization.StringTable.ExportFileFilter());
            }
        }
    }

}

#pragma warning restore 1591
