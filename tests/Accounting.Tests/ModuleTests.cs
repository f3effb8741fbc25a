using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Controls;
using Branches;
using Xunit;
using S = Localization.StringTable;

namespace Accounting.Tests
{
    /// <summary>The modules Branches.MainActions opens into tabs of the company desktop, and its own rules.</summary>
    public class ModuleTests
    {
        // Opens the module the way MainActions.AddPanel does: a new desktop page, the control added hidden, laid out, shown.
        static T Open<T>(Func<CustomTabPage, T> make) where T : FileDropControl
        {
            var host = new Reports2.TabManagerForm();
            CustomTabPage page = host.PageAt(host.AddPage(new TabTextInfo { PrimaryText = typeof(T).Name }));
            T c = make(page);
            c.Visible = false; page.Controls.Add(c); App.DataStore.ProcessPending(); c.RunLayoutSequence(); c.Left = 0; c.Top = 0; c.Visible = true;
            Assert.Same(c, page.Session);
            return c;
        }

        // The control's own Visible flag (the desktop page itself is never shown in a test).
        static bool Shown(Control c) { Control p = c.Parent; p.Controls.Remove(c); bool v = c.Visible; p.Controls.Add(c); return v; }

        static void Raise(Control c, string on) => c.GetType().GetMethod(on, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(c, new object[] { EventArgs.Empty });

        static T[] ByTop<T>(Control f, int maxLength) where T : TextBoxBase => f.Controls.OfType<T>().Where(b => b.MaxLength == maxLength).OrderBy(b => b.Top).ToArray();

        static FileDropControl Make(string name, CustomTabPage p, bool flag)
        {
            switch (name)
            {
                case "AccountReportForm2": return new Reports2.AccountReportForm2(p, flag);
                case "GeneralLedgerReportForm": return new Reports2.GeneralLedgerReportForm(p, flag);
                case "LedgerReportForm": return new Reports2.LedgerReportForm(p, flag);
                case "LedgerReportForm2": return new Reports2.LedgerReportForm2(p, flag);
                case "AccountReportForm": return new Reports2.AccountReportForm(p, false);
                case "Reports2.ReportForm": return new Reports2.ReportForm(p, flag);
                case "Reports2.ReportForm2": return new Reports2.ReportForm2(p, flag);
                case "DisclosureReportForm": return new Reports2.DisclosureReportForm(p, flag);
                case "ReportDialog": return new Branches.ReportDialog(p);
                case "Branches.ReportForm2": return new Branches.ReportForm2(p);
                case "Branches.ReportForm": return new Branches.ReportForm(p, S.CachedString1231());
                case "ReportForm3": return new Branches.ReportForm3(p, S.CachedString1231());
                case "InvoiceReportForm": return new Branches.InvoiceReportForm(p, S.CachedString1231());
                case "Branches.VoucherReportForm": return new Branches.VoucherReportForm(p, S.CachedString1427());
                case "Reports2.VoucherReportForm": return new Reports2.VoucherReportForm(p, S.CachedString1427());
                case "VoucherPrintForm": return new Reports2.VoucherPrintForm(p, FormMode.Print);
                case "ReportFormBase": return new Reports.ReportFormBase(p);
                case "Reports.ReportForm": return new Reports.ReportForm(p);
                case "Reports.ReportForm2": return new Reports.ReportForm2(p);
            }
            throw new ArgumentException(name);
        }

        // ---- MainActions' own rules ----

        [Fact]
        public void ReopeningAnOpenModuleSelectsItsPageAndReturnsItsIndexNegated()
        {
            var host = new Reports2.TabManagerForm();
            Assert.Equal(0, host.AddPage(new TabTextInfo { PrimaryText = "A" }));
            Assert.Equal(1, host.AddPage(new TabTextInfo { PrimaryText = "B" }));
            host.GetTabControl().SelectedIndex = 0;
            Assert.Equal(-1, host.AddPage(new TabTextInfo { PrimaryText = "B" }));
            Assert.Equal(2, host.PageCount());
            Assert.Same(host.PageAt(1), host.ActivePage());
        }

        static DataTable Table(params string[] cols) { var t = new DataTable(); foreach (string c in cols) t.Columns.Add(c); return t; }

        // Runs FindRowEntry with the given menu tables for machine PC1, then restores the settings.
        static TabTextInfo Find(string code, DataTable pending, DataTable cached, string process = null)
        {
            DataTable p0 = App.AppConfig.PendingTable, c0 = App.AppConfig.CachedTable; string m0 = StartupChecks.MachineId, n0 = App.AppConfig.ProcessName;
            try
            {
                App.AppConfig.PendingTable = pending; App.AppConfig.CachedTable = cached; StartupChecks.MachineId = "PC1"; App.AppConfig.ProcessName = process ?? S.GetText4();
                return MainActions.FindRowEntry(code);
            }
            finally { App.AppConfig.PendingTable = p0; App.AppConfig.CachedTable = c0; StartupChecks.MachineId = m0; App.AppConfig.ProcessName = n0; }
        }

        static DataTable Pending() => Table(S.CachedString1429(), S.CachedString1430(), S.CachedString1431(), S.CachedString1432(), S.CachedString1433(), S.CachedString1434(), S.CachedString1435(), S.CachedString1436(), S.CachedString1437(), S.CachedString1438());
        static DataTable Cached() => Table(S.CachedString1429(), S.CachedString1430(), S.CachedString1431(), S.CachedString1432(), S.CachedString1439(), S.CachedString1440(), S.CachedString1441(), S.CachedString1436(), S.CachedString1437(), S.CachedString1438());

        [Fact]
        public void FindRowEntryTakesThisMachinesPendingRowBeforeTheCachedOne()
        {
            DataTable pending = Pending(), cached = Cached();
            pending.Rows.Add("pc2", "", "", "GL01", "x1", "x2", "x3", "True", "True", "True");
            pending.Rows.Add("pc1", "", "", "GL01", "p1", "p2", "p3", "True", "False", "True");
            cached.Rows.Add("PC1", "", "", "GL01", "c1", "c2", "c3", "False", "False", "False");
            TabTextInfo t = Find("gl01", pending, cached);
            Assert.Equal(new object[] { "gl01", "p1", "p2", "p3", true, false, true }, new object[] { t.PrimaryText, t.LineOne, t.FullText, t.LineTwo, t.ShowBadge, t.UseAlternate, t.Hidden });
        }

        [Fact]
        public void FindRowEntryFallsBackToTheCachedCaptionsAndElseFindsNothing()
        {
            DataTable pending = Pending(), cached = Cached();
            pending.Rows.Add("PC2", "", "", "GL01", "p1", "p2", "p3", "True", "True", "True");
            cached.Rows.Add("PC1", "", "", "GL01", "c1", "c2", "c3", "False", "True", "False");
            TabTextInfo t = Find("GL01", pending, cached);
            Assert.Equal(new object[] { "c1", "c2", "c3", false, true, false }, new object[] { t.LineOne, t.FullText, t.LineTwo, t.ShowBadge, t.UseAlternate, t.Hidden });
            Assert.Null(Find("GL02", pending, cached));
        }

        [Theory]
        [InlineData("BOOKS;Acct", true)]
        [InlineData("BOOKS", false)]
        public void FindRowEntryKeepsARowOnlyWhenItListsTheConfiguredProcess(string processes, bool found)
        {
            DataTable pending = Pending();
            pending.Rows.Add("PC1", "", processes, "GL01", "p1", "p2", "p3", "False", "False", "False");
            Assert.Equal(found, Find("GL01", pending, Cached(), "acct") != null);
        }

        // ---- Vouchers ----

        [Fact]
        public void VoucherPrintInPrintModeMovesTheNumberFieldsUpAndHidesLinkTypeAndBranches()
        {
            var f = Open(p => new Reports2.VoucherPrintForm(p, FormMode.Print));
            Assert.Equal(new[] { 22, 58, 84 }, new[] { f.VoucherTypeBox.Top, f.StartVoucherNoBox.Top, f.EndVoucherNoBox.Top });
            Assert.Equal(4, f.VoucherTypeBox.MaxLength);
            Assert.False(Shown(f.FirstLinkTypeComboBox));
            Assert.False(Shown(f.BranchListPanel));
        }

        [Fact]
        public void RemarksWithoutABreakPointWrapAtTheLineWidth()
        {
            string run = new string('7', 100);
            var print = Open(p => new Reports2.VoucherPrintForm(p, FormMode.Print));
            Assert.Equal(new[] { run.Substring(0, 44), run.Substring(44, 44), run.Substring(88) }, print.SplitRemarkLines(run));
            var report = Open(p => new Reports2.VoucherReportForm(p, S.CachedString1427()));
            Assert.Equal(new[] { run.Substring(0, 40), run.Substring(40, 40), run.Substring(80) }, report.SeparationMultiUnicodeString(run));
        }

        [Fact]
        public void BranchVoucherReportHidesTheVoucherNumbersAndShowsBranches()
        {
            var v = Open(p => new Branches.VoucherReportForm(p, S.CachedString1427()));
            var b = Open(p => new Branches.BranchReportForm(p));
            Assert.Equal(22, v.TextBox_VoucherType.Top);
            Assert.False(Shown(v.Panel_BranchList));
            Assert.Equal(58, v.DateBox_StartVoucherDate.Top - b.DateBox_StartVoucherDate.Top);
            Assert.False(Shown(b.TextBox_StartVoucherNo));
            Assert.True(Shown(b.Panel_BranchList));
        }

        [Fact]
        public void VoucherReportsCutALongCodeInADescriptionAtTheLineWidth()
        {
            string text = "Paid ref " + new string('X', 50);
            var b = Open(p => new Branches.VoucherReportForm(p, S.CachedString1427()));
            Assert.Equal(new[] { "Paid ref", new string('X', 46), new string('X', 4) }, b.DividDescription(text));
            var r = Open(p => new Reports2.VoucherReportForm(p, S.CachedString1427()));
            Assert.Equal(new[] { "Paid ref", new string('X', 40), new string('X', 10) }, r.SeparationMultiUnicodeString(text));
        }

        // ---- Ledgers and reports: the branch list and the rows that close up without it ----

        [Theory]
        [InlineData(true, 302, 332)]
        [InlineData(false, 262, 292)]
        public void LedgerReportWithoutBranchesMovesLanguageAndPrinterIntoThePrintOptionsRow(bool branches, int language, int printer)
        {
            var f = Open(p => new Reports2.LedgerReportForm(p, branches));
            Assert.Equal(new[] { language, printer }, new[] { f.LanguageComboBox().Top, f.PrinterComboBox().Top });
            Assert.Equal(branches, Shown(f.BranchSelectorPanel()));
            Assert.Equal(branches, Shown(f.PrintOptionsComboBox()));
        }

        [Fact]
        public void SingleCompanyAccountReportMovesLanguageAndPrinterUpAndHidesBranches()
        {
            var f = Open(p => new Reports2.AccountReportForm(p, false));
            Assert.Equal(new[] { 262, 292 }, new[] { f.LanguageComboBox.Top, f.PrinterComboBox.Top });
            Assert.False(Shown(f.PrintOptionsComboBox));
            Assert.False(Shown(f.BranchListPanel));
        }

        [Theory]
        [InlineData("AccountReportForm2", true)]
        [InlineData("AccountReportForm2", false)]
        [InlineData("GeneralLedgerReportForm", true)]
        [InlineData("GeneralLedgerReportForm", false)]
        [InlineData("LedgerReportForm2", true)]
        [InlineData("LedgerReportForm2", false)]
        [InlineData("Reports2.ReportForm", true)]
        [InlineData("Reports2.ReportForm", false)]
        [InlineData("Reports2.ReportForm2", true)]
        [InlineData("Reports2.ReportForm2", false)]
        [InlineData("DisclosureReportForm", true)]
        [InlineData("DisclosureReportForm", false)]
        [InlineData("ReportDialog", true)]
        [InlineData("Branches.ReportForm2", true)]
        public void ReportShowsItsBranchListOnlyInItsMultiBranchMode(string module, bool branches)
        {
            var f = Open(p => Make(module, p, branches));
            Assert.Equal(branches, Shown(f.Controls.OfType<BranchCheckListForm>().Single()));
        }

        // ---- Rules the criteria fields apply before anything is read ----

        [Theory]
        [InlineData("Reports2.VoucherReportForm")]
        [InlineData("VoucherPrintForm")]
        [InlineData("Branches.VoucherReportForm")]
        [InlineData("LedgerReportForm")]
        [InlineData("AccountReportForm")]
        [InlineData("InvoiceReportForm")]
        [InlineData("Branches.ReportForm")]
        [InlineData("ReportForm3")]
        public void ABlankEndCodeTakesTheStartCode(string module)
        {
            var f = Open(p => Make(module, p, true));
            OverwriteTextBox[] codes = ByTop<OverwriteTextBox>(f, 12);
            codes[0].Text = "A100";
            Raise(codes[0], "OnValidated");
            Assert.Equal("A100", codes[1].Text);
            codes[1].Text = "B200";
            Raise(codes[0], "OnValidated");
            Assert.Equal("B200", codes[1].Text);
        }

        [Theory]
        [InlineData("Reports2.VoucherReportForm")]
        [InlineData("VoucherPrintForm")]
        [InlineData("Branches.VoucherReportForm")]
        [InlineData("LedgerReportForm")]
        [InlineData("AccountReportForm")]
        [InlineData("AccountReportForm2")]
        [InlineData("GeneralLedgerReportForm")]
        [InlineData("LedgerReportForm2")]
        [InlineData("Reports2.ReportForm")]
        [InlineData("Reports2.ReportForm2")]
        [InlineData("ReportDialog")]
        [InlineData("Branches.ReportForm2")]
        [InlineData("ReportFormBase")]
        [InlineData("Reports.ReportForm")]
        [InlineData("Reports.ReportForm2")]
        public void AStartDateAfterTheEndDateMovesTheEndDateToIt(string module)
        {
            var f = Open(p => Make(module, p, true));
            DateTextBox[] dates = ByTop<DateTextBox>(f, 10);
            string sep = S.CachedString254();
            dates[0].Text = "31/12/2024";
            dates[1].Text = "01/01/2024";
            Raise(dates[0], "OnValidated");
            Assert.Equal("31" + sep + "12" + sep + "2024", dates[1].Text);
            dates[1].Text = "15/01/2025";
            Raise(dates[0], "OnValidated");
            Assert.Equal("15/01/2025", dates[1].Text);
        }

        // ---- Report choosers, documents, accounts ----

        [Fact]
        public void BasicExportChooserSkipsOtherMachinesAndTheExcludedReport()
        {
            DataTable c0 = App.AppConfig.CachedTable; string m0 = StartupChecks.MachineId;
            try
            {
                var t = new DataTable();
                foreach (string c in new[] { S.GetText208(), S.nm(), S.nN(), S.nn(), S.nO(), S.nS(), S.ns(), S.nr() })
                    if (!t.Columns.Contains(c)) t.Columns.Add(c);
                foreach (var row in new[] { new[] { "PC2", "R1" }, new[] { "PC1", S.ExportFileFilter() } })
                {
                    DataRow r = t.NewRow(); r[S.GetText208()] = S.BasicExportSearchName(); r[S.nm()] = row[0]; r[S.nO()] = row[1]; r[S.nr()] = r[S.nS()] = r[S.ns()] = "caption"; t.Rows.Add(r);
                }
                App.AppConfig.CachedTable = t; StartupChecks.MachineId = "PC1";
                var f = Open(p => new Reports.ExportSession(p, false));
                Raise(f, "OnLoad");
                var slots = f.Controls.OfType<Reports2.ShadowPictureBox>().ToArray();
                Assert.Equal(15, slots.Length);
                Assert.All(slots, b => Assert.Equal(-1, b.GetItemIndex()));
                Assert.True(f.Controls.OfType<ScalingCheckBox>().Single().Checked);
            }
            finally { App.AppConfig.CachedTable = c0; StartupChecks.MachineId = m0; }
        }

        [Theory]
        [InlineData("DocumentForm")]
        [InlineData("ContentTab")]
        [InlineData("SubsidiaryReportForm")]
        public void DocumentTabsAcceptDroppedFiles(string module)
        {
            FileDropControl f = Open<FileDropControl>(p => module == "ContentTab" ? new Reports.ContentTab(p) : module == "SubsidiaryReportForm" ? new Reports.SubsidiaryReportForm(p) : new Reports.DocumentForm(p));
            Assert.True(f.AllowDrop);
            Assert.True(f.CanAcceptDrop());
        }

        [Fact]
        public void AccountListStartsEmptyWithoutUserAddedOrDeletedRows()
        {
            var f = Open(p => new Reports2.AccountEditForm(p));
            var grid = f.Controls.OfType<ExtendedDataGrid>().Single();
            Assert.Equal(new object[] { 0, false, false }, new object[] { grid.Rows.Count, grid.AllowUserToAddRows, grid.AllowUserToDeleteRows });
        }
    }
}
