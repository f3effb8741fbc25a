/*
 * Builds a multi-sheet Excel report from a tab-page form. CollectParameters reads the dates,
 * fiscal starting point, level, status filter, language, printer and checked subsidiaries into a
 * ReportOptions object. Preview and Print pass that object and GenerateReport, as a
 * WorkerPredicate, to a modal ProgressDialog; the Test button calls GenerateReport directly with
 * no worker. GenerateReport first calls PrepareReportTables, which fills two temporary tables from
 * SchemaNode queries built by BuildSubsidiaryQuery and BuildAccountQuery and leaves four RowCursor
 * fields behind. It then fills an embedded workbook template, and reports any data problem back
 * through options.Scope and options.FiscalDateText.
 */
using System;
using System.ComponentModel;
using App;
using App.Controls;
using Branches;
using Localization;
using Microsoft.VisualBasic;
using Reports2;
using ProgressDialog = Reports2.ProgressDialog;

namespace Reports
{
    public partial class ReportForm
    {
        /// <summary>
        /// Tab page that hosts this control. The constructor registers the control as the page's
        /// Session, EnableToolbarFlags sets flags on it, and RunReport uses its Title for the
        /// progress dialog.
        /// </summary>
        private CustomTabPage hostPage;
        private ProgressDialog progressDialog;
        /// <summary>
        /// Result cursors shared between PrepareReportTables, which assigns all four, and
        /// GenerateReport, which reads them. Each run replaces them, so GenerateReport may read
        /// them only after PrepareReportTables has returned true.
        /// </summary>
        private RowCursor earningsAccounts;
        private RowCursor balances;
        private RowCursor invalidAccounts;
        private RowCursor mismatchedAccounts;
        /// <summary>
        /// Set in ReportForm_Load from today's compact date through AppHelpers.GetFormattedDate.
        /// The start date box's preset is the day after this value.
        /// </summary>
        private string lastClosingDate;

        /// <summary>
        /// Load is wired before InitializeComponent, so ReportForm_Load runs when the control is
        /// first loaded. hostPage stays null while the designer code runs, and is set only
        /// afterwards, together with registering this form as the page's Session.
        /// </summary>
        public ReportForm(CustomTabPage page)
        {
            Load += new System.EventHandler(ReportForm_Load);

            this.hostPage = null;
            InitializeComponent();
            this.hostPage = page;
            this.hostPage.Session = this;
        }

        /// <summary>
        /// Preview uses TaskKind.None. At the end of GenerateReport, None takes the save-and-open
        /// path: the workbook is saved and then opened with the shell instead of being printed.
        /// </summary>
        private void PreviewButton_Click(object sender, System.EventArgs e)
        {
            RunReport(ProgressDialog.TaskKind.None);
        }

        /// <summary>
        /// Print uses TaskKind.Idle. At the end of GenerateReport, Idle takes the print path: the
        /// workbook is printed and the temporary template copy is deleted.
        /// </summary>
        private void PrintButton_Click(object sender, System.EventArgs e)
        {
            RunReport(ProgressDialog.TaskKind.Idle);
        }

        /// <summary>
        /// Shared path for Preview and Print. It gathers the options, stores the panel's check
        /// states and runs GenerateReport through a modal ProgressDialog. It then shows any problem
        /// the run recorded in options and resets the inputs.
        /// </summary>
        private void RunReport(ProgressDialog.TaskKind kind)
        {
            ReportOptions options = CollectParameters();

            string message = null;

            // CollectParameters above has already copied the checked box texts into
            // options.ItemAt(...). This call then saves the panel's check states before the long
            // run starts.
            SubsidiaryPanel.SaveCheckedItems();

            // Destination is the value GenerateReport tests at its end to choose between
            // save-and-open (None) and printing (Idle).
            options.Destination = kind;
            var dialog = new ProgressDialog(hostPage.Title, kind, options);
            // GenerateReport fits the WorkerPredicate signature (state, dialog, worker). When it
            // is called with a non-null worker, it reports progress and checks for cancellation
            // between steps.
            dialog.SetPredicate(new ProgressDialog.WorkerPredicate(GenerateReport));
            if (kind == ProgressDialog.TaskKind.Idle)
            {
                // Only the print path needs a printer name. This is the same PrinterComboBox.Text
                // that CollectParameters copies into options.StatusText.
                dialog.SetPrinterName(PrinterComboBox.Text);
            }
            // ShowDialog blocks until the dialog closes. ReportOptions is a class, so any Scope
            // and FiscalDateText the run set on options can be read below.
            dialog.ShowDialog();

            // Scope stays Default unless GenerateReport stopped on bad account data. It is Summary
            // when invalidAccounts had rows and Detailed when a mismatched row was found.
            // ReportScope has only these three members, so one of the two cases below assigns
            // message.
            if (options.Scope != ReportOptions.ReportScope.Default)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2190(), StringTable.CachedString1480(), AppConfig.LastFileName);
                switch (options.Scope)
                {
                    case ReportOptions.ReportScope.Summary:
                        {
                            message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2190(), StringTable.Bag(), AppConfig.LastFileName);
                            break;
                        }

                    case ReportOptions.ReportScope.Detailed:
                        {
                            message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2190(), StringTable.BaH(), AppConfig.LastFileName);
                            break;
                        }
                }
                // The placeholder returned by StringTable.Bah() is replaced with the value
                // GenerateReport stored. For the Summary case, that is the CachedString849() value
                // of the first invalidAccounts row.
                message = message.Replace(StringTable.Bah(), options.FiscalDateText);
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            // Inputs are reset after every run, whether or not a workbook was produced.
            ResetInputs();
        }

        /// <summary>
        /// Also reached from the host page's toolbar, when OnSettingsApplied receives Slot2 and
        /// calls ResetButton.TryClick().
        /// </summary>
        private void ResetButton_Click(object sender, System.EventArgs e)
        {
            ResetInputs();
        }

        /// <summary>
        /// Repeats the steps of RunReport but calls GenerateReport directly on the UI thread, with
        /// no dialog and no worker. No progress is reported, no cancellation is checked, and
        /// GenerateReport makes Excel visible. ReportForm_Load hides this button unless
        /// DataStore.DebuggerAttached is true.
        /// </summary>
        private void TestButton_Click(object sender, System.EventArgs e)
        {
            ReportOptions options = CollectParameters();

            string message = null;

            SubsidiaryPanel.SaveCheckedItems();

            // None sends the finished workbook down the save-and-open branch at the end of
            // GenerateReport.
            options.Destination = ProgressDialog.TaskKind.None;

            GenerateReport(options, null, null);

            if (options.Scope != ReportOptions.ReportScope.Default)
            {
                // Same message logic as in RunReport, except that the translation key is built
                // with GetString2461() instead of CachedString2190().
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetString2461(), StringTable.CachedString1480(), AppConfig.LastFileName);
                switch (options.Scope)
                {
                    case ReportOptions.ReportScope.Summary:
                        {
                            message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetString2461(), StringTable.Bag(), AppConfig.LastFileName);
                            break;
                        }

                    case ReportOptions.ReportScope.Detailed:
                        {
                            message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetString2461(), StringTable.BaH(), AppConfig.LastFileName);
                            break;
                        }
                }
                message = message.Replace(StringTable.Bah(), options.FiscalDateText);
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop, System.Windows.Forms.MessageBoxDefaultButton.Button1);
            }
            ResetInputs();
        }

        /// <summary>
        /// Runs when the end date box is about to lose focus. string.CompareOrdinal orders the two
        /// IsoDate texts character by character, which matches date order only when both texts
        /// share one fixed-width, year-first layout. Setting e.Cancel keeps focus in the end date
        /// box until the end date is not earlier than the start date.
        /// </summary>
        private void EndDateBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (string.CompareOrdinal(EndDateBox.IsoDate, StartDateBox.IsoDate) < 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetString2462(), StringTable.CachedString1480(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.GetString2462(), StringTable.GetString2463(), AppConfig.LastFileName);
                System.Windows.Forms.MessageBox.Show(message, caption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop, System.Windows.Forms.MessageBoxDefaultButton.Button1);
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs after the start date has been accepted. If the start date is later than the end
        /// date, the end date is moved up to match it. For example, a start on the 10th and an end
        /// on the 5th of the same month give an end on the 10th. The end box's later Validating
        /// check then passes without a message.
        /// </summary>
        private void StartDateBox_Validated(object sender, System.EventArgs e)
        {
            if (string.CompareOrdinal(StartDateBox.IsoDate, EndDateBox.IsoDate) > 0)
            {
                EndDateBox.CompactDate = StartDateBox.IsoDate;
            }
        }

        /// <summary>
        /// Writes one total cell. The formula is GetString2490() followed by the term list
        /// accumulated in totals[index]. It goes in the CachedString306() column when
        /// useRightColumn is true and in the CachedString323() column otherwise. A topStyle border
        /// is drawn on that row's range before the formula is written, and a bottomStyle border
        /// after it.
        /// </summary>
        private void WriteTotalRow(Microsoft.Office.Interop.Excel.Application app, Microsoft.Office.Interop.Excel.Worksheet sheet, ref ReportOptions options, ref string[] totals, int index, bool useRightColumn, int row, Microsoft.Office.Interop.Excel.XlLineStyle topStyle, Microsoft.Office.Interop.Excel.XlLineStyle bottomStyle)
        {
            if (useRightColumn)
            {
                RangeHelper.ApplyBorders(app, sheet, StringTable.CachedString306() + row + StringTable.CachedString2440() + row, topStyle, true, false, false, false, false, false);
                sheet.Range[StringTable.CachedString306() + row, Type.Missing].Formula = StringTable.GetString2490() + totals[index];
                RangeHelper.ApplyBorders(app, sheet, StringTable.CachedString306() + row + StringTable.CachedString2440() + row, bottomStyle, false, true, false, false, false, false);
            }
            else
            {
                RangeHelper.ApplyBorders(app, sheet, StringTable.CachedString323() + row + StringTable.CachedString2435() + row, topStyle, true, false, false, false, false, false);
                sheet.Range[StringTable.CachedString323() + row, Type.Missing].Formula = StringTable.GetString2490() + totals[index];
                RangeHelper.ApplyBorders(app, sheet, StringTable.CachedString323() + row + StringTable.CachedString2435() + row, bottomStyle, false, true, false, false, false, false);
            }
            // Only a double bottom border also changes the row height to 24.3 points. Callers use
            // this for total 0 and total 2.
            if (bottomStyle == Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble)
            {
                // The height is changed through the selection: the row is selected and
                // app.Selection is then resized. As a side effect, this moves the sheet's current
                // selection to that row.
                string rowRange = row + StringTable.CachedString237() + row;
                ((Microsoft.Office.Interop.Excel.Range)sheet.Rows[rowRange, Type.Missing]).Select();
                ((Microsoft.Office.Interop.Excel.Range)app.Selection).RowHeight = 24.3;
            }
        }

        /// <summary>
        /// Extends the running formula for one total by appending op, then term, then the cell
        /// address (column text plus row number) to totals[index]. Example: two calls for slot 0
        /// with rows 12 and 20 in the same column append op+term+column+12 and then
        /// op+term+column+20. WriteTotalRow later writes the whole text after its prefix.
        /// </summary>
        private void AppendFormulaTerm(ref ReportOptions options, string op, string term, ref string[] totals, int index, bool useRightColumn, int row)
        {
            if (useRightColumn)
            {
                totals[index] += op + term + StringTable.CachedString306() + row;
            }
            else
            {
                totals[index] += op + term + StringTable.CachedString323() + row;
            }
        }

        /// <summary>
        /// Runs once, on first load. If AppHelpers.SaveRecordWithDialog returns false, the menus
        /// are reset and the desktop's selected tab is removed. Otherwise it enables the toolbar
        /// slots, presets the start date and runs three queries in one call. It then fills the
        /// fiscal date list, the status, language and printer lists and the subsidiary panel, and
        /// finally resets the inputs.
        /// </summary>
        private void ReportForm_Load(object sender, System.EventArgs e)
        {
            var periodsNode = new SchemaNode();
            var subsidiariesNode = new SchemaNode();
            var selectedNode = new SchemaNode();

            var nodes = new SchemaNode[3];

            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, StringTable.Baz(), StringTable.GetString1963(), hostPage.Title, true, true))
            {
                base.ResetMenus();
                MyServices.Forms.MainForm.CompanyDesktop.RemovePage(MyServices.Forms.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
            }
            else
            {
                EnableToolbarFlags();

                if (!DataStore.DebuggerAttached)
                {
                    // The Test button is offered only while a debugger is attached.
                    TestButton.Visible = false;
                }

                lastClosingDate = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
                // The start date preset is lastClosingDate plus one day, parsed and converted back
                // to compact form. ResetInputs applies presets through ApplyFillMode.
                StartDateBox.PresetText = DateHelper.FormatCompactDate(DateHelper.ParseDate(lastClosingDate).AddDays(1));

                // First query: the LookupString1743() column of table LookupString1742() in the
                // session store. It is ordered by that column with DescendingKeyword(), so the
                // fiscal date list shows the highest value first.
                periodsNode.Reset();
                periodsNode.Title = StartupChecks.DataSource;
                periodsNode.Description = StartupChecks.SessionToken;
                periodsNode.Note = StringTable.LookupString1742();
                periodsNode.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LookupString1742(), StringTable.LookupString1743());
                string periodsMapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LookupString1742(), StringTable.LookupString1743());
                periodsMapping += StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
                periodsNode.Mapping = periodsMapping;
                periodsNode.Destination = StringTable.GetString2465();

                // Second query: reads two columns of table LoadString1141() from
                // StartupChecks.Scope. LoadString1142() becomes the checkbox text, and
                // GetLiteral5351() is the value the two passes below compare with GetText4().
                subsidiariesNode.Reset();
                subsidiariesNode.Title = StartupChecks.DataSource;
                subsidiariesNode.Description = StartupChecks.Scope;
                subsidiariesNode.Note = StringTable.LoadString1141();
                string subsidiaryFields = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.LoadString1142());
                subsidiaryFields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.GetLiteral5351());
                subsidiariesNode.Name = subsidiaryFields;
                // Alias joins the LoadString1142() column and the TempPath value, escaped with
                // EscapeValue, between the GetString2496() and CachedString216() texts. The result
                // of this query therefore depends on StartupChecks.TempPath.
                subsidiariesNode.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.LoadString1142()) + StringTable.GetString2496() + StartupChecks.ActiveStore.EscapeValue(StartupChecks.TempPath) + StringTable.CachedString216();
                subsidiariesNode.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.Scope, StringTable.LoadString1141(), StringTable.LoadString1142());
                subsidiariesNode.Destination = StringTable.LoadString1143();

                // Third query: the Bai() column of table CachedString220() in the session store,
                // with a BaJ() condition on the escaped TempPath. Each row it returns is added to
                // the panel as a checked box.
                selectedNode.Reset();
                selectedNode.Title = StartupChecks.DataSource;
                selectedNode.Description = StartupChecks.SessionToken;
                selectedNode.Note = StringTable.CachedString220();
                selectedNode.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.Bai());
                selectedNode.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.BaJ()) + StringTable.CachedString215() + StartupChecks.ActiveStore.EscapeValue(StartupChecks.TempPath) + StringTable.CachedString216();
                selectedNode.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString220(), StringTable.Bai());
                selectedNode.Destination = StringTable.Baj();

                // QueryTables returns its results in the order of nodes, so tables[0], [1] and [2]
                // line up with periods, subsidiaries and selected.
                nodes[0] = periodsNode;
                nodes[1] = subsidiariesNode;
                nodes[2] = selectedNode;

                var tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, nodes);

                var periods = new RowCursor(tables[0]);
                var subsidiaries = new RowCursor(tables[1]);
                var selected = new RowCursor(tables[2]);

                // This index on Bai() is what selected.Seek(...) searches below. It lets each pass
                // detect a subsidiary that already has a box.
                selected.AddIndex(StringTable.Bai(), StringTable.GetText4());

                // The list is rebuilt from scratch. Index 0 is the translated first entry, which
                // CollectParameters turns into a FooterText derived from the start date.
                // CachedString249() is added only when at least one period exists, followed by one
                // formatted entry per period row.
                FromFiscalDateComboBox.Items.Clear();

                FromFiscalDateComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BBA(), StringTable.LookupString1738(), AppConfig.LastFileName));
                if (periods.Count() > 0)
                {
                    FromFiscalDateComboBox.Items.Add(StringTable.CachedString249());
                }
                periods.MoveFirst();
                while (!periods.IsEof())
                {
                    FromFiscalDateComboBox.Items.Add(DateHelper.FormatDateDefault(periods.GetString(StringTable.LookupString1743())));
                    periods.MoveNext();
                }

                // These three lists must be filled before ResetInputs, at the end of this method,
                // sets SelectedIndex to 0 on them.
                AppHelpers.PopulateSortOptions(ConfirmStatusComboBox);
                AppHelpers.FillChoices(LanguageComboBox);
                AppHelpers.LoadPrinterList(PrinterComboBox);

                // Selected subsidiaries are added first and checked, so they come before all
                // unchecked boxes in the panel.
                selected.MoveFirst();
                while (!selected.IsEof())
                {
                    SubsidiaryPanel.AddCheckBox(selected.GetString(StringTable.Bai()));
                    // Position() gives the cursor's current row number. It matches the index of the
                    // checkbox just added only because the panel starts empty and one box is added
                    // per row in the same order.
                    SubsidiaryPanel.CheckBoxAt(selected.Position()).CheckState = System.Windows.Forms.CheckState.Checked;
                    selected.MoveNext();
                }

                // Two passes over the subsidiaries: first those whose field equals GetText4(),
                // then all others, so the first group is listed before the second. In each pass a
                // subsidiary that is already among the selected rows is skipped; when the lookup
                // runs off the end (IsEof() is true) it is added unchecked.
                subsidiaries.MoveFirst();
                while (!subsidiaries.IsEof())
                {
                    if (string.CompareOrdinal(subsidiaries.GetString(StringTable.GetLiteral5351()), StringTable.GetText4()) == 0)
                    {
                        selected.Seek(subsidiaries.GetString(StringTable.LoadString1142()));
                        if (selected.IsEof())
                        {
                            SubsidiaryPanel.AddCheckBox(subsidiaries.GetString(StringTable.LoadString1142()));
                        }
                    }
                    subsidiaries.MoveNext();
                }

                subsidiaries.MoveFirst();
                while (!subsidiaries.IsEof())
                {
                    if (string.CompareOrdinal(subsidiaries.GetString(StringTable.GetLiteral5351()), StringTable.GetText4()) != 0)
                    {
                        selected.Seek(subsidiaries.GetString(StringTable.LoadString1142()));
                        if (selected.IsEof())
                        {
                            SubsidiaryPanel.AddCheckBox(subsidiaries.GetString(StringTable.LoadString1142()));
                        }
                    }
                    subsidiaries.MoveNext();
                }

                // Runs only after every list is filled. Setting SelectedIndex = 0 on an empty
                // ComboBox throws ArgumentOutOfRangeException.
                ResetInputs();
            }
        }

        /// <summary>
        /// Maps the host page's toolbar slots to the form's buttons: Slot2 resets, Slot3 previews
        /// and Slot4 prints. TryClick goes through each button, so its own Click handler runs. Any
        /// other flag is ignored. These are the same three slots EnableToolbarFlags turns on.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
                case CustomTabPage.TabPageFlag.Slot2:
                    {
                        ResetButton.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot3:
                    {
                        PreviewButton.TryClick();
                        break;
                    }

                case CustomTabPage.TabPageFlag.Slot4:
                    {
                        PrintButton.TryClick();
                        break;
                    }
            }
        }

        /// <summary>
        /// Turns on the three toolbar slots that OnSettingsApplied handles. ReportForm_Load calls
        /// it only when the access check succeeds.
        /// </summary>
        private void EnableToolbarFlags()
        {
            hostPage.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            hostPage.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            hostPage.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
        }

        /// <summary>
        /// First phase of every run, called at the start of GenerateReport with the same state and
        /// worker. It builds two fill queries and copies their results into two new tables. It then
        /// runs four result queries against them, drops the tables and stores the results in the
        /// four cursor fields. It returns false when the worker asks for cancellation between
        /// steps; progress goes 10, 30, 40.
        /// </summary>
        public bool PrepareReportTables(object state, ProgressDialog dialog, System.ComponentModel.BackgroundWorker worker)
        {
            ReportOptions options = (ReportOptions)state;

            // Both names come from MakeUniqueName. Both tables are created below and dropped after
            // the four queries have run.
            string balanceTable = StartupChecks.ActiveStore.MakeUniqueName();
            string accountTable = StartupChecks.ActiveStore.MakeUniqueName();

            var joinColumn = new ColumnDef();
            var balanceFill = new SchemaNode();
            var accountFill = new SchemaNode();
            var earningsNode = new SchemaNode();
            var balancesNode = new SchemaNode();
            var invalidNode = new SchemaNode();
            var mismatchNode = new SchemaNode();

            int balanceIndex = 0, accountIndex = 0;

            var nodes = new SchemaNode[4];

            // The top-level fill reads the session store. Each checked subsidiary adds one child
            // query on the store named LoadString1144() + item + CachedString314(). Example: three
            // checked subsidiaries give children 0, 1 and 2, each with flag false. With ItemCount
            // 0 the loop does not run, and only the session store is read.
            balanceFill = this.BuildSubsidiaryQuery(StartupChecks.SessionToken, options);
            int lastBalance = options.ItemCount - 1;
            for (int i = 0; i <= lastBalance; i++)
            {
                string store = StringTable.LoadString1144() + options.ItemAt(i) + StringTable.CachedString314();

                balanceFill.SetChildAt(balanceIndex, this.BuildSubsidiaryQuery(store, options));
                balanceFill.SetFlagAt(balanceIndex, false);

                balanceIndex += 1;
            }
            balanceFill.Destination = StringTable.Bak();

            // Built in the same way from BuildAccountQuery. Apart from the query builder, the only
            // difference from the loop above is that each child is flagged true instead of false.
            accountFill = this.BuildAccountQuery(StartupChecks.SessionToken);
            int lastAccount = options.ItemCount - 1;
            for (int i = 0; i <= lastAccount; i++)
            {
                string store = StringTable.LoadString1144() + options.ItemAt(i) + StringTable.CachedString314();

                accountFill.SetChildAt(accountIndex, this.BuildAccountQuery(store));
                accountFill.SetFlagAt(accountIndex, true);

                accountIndex += 1;
            }
            accountFill.Destination = StringTable.BaL();

            // Selects all columns of LoadString1054() with the LoadText1271() condition.
            // GenerateReport treats the first row of this result as the account that receives the
            // opening difference.
            earningsNode.Reset();
            earningsNode.Title = StartupChecks.DataSource;
            earningsNode.Description = StartupChecks.SessionToken;
            earningsNode.Note = StringTable.LoadString1054();
            earningsNode.Name = StartupChecks.ActiveStore.AllColumns();
            earningsNode.Alias = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.LoadString1054(), StringTable.LoadText1271());
            earningsNode.Destination = StringTable.Bal();

            // Re-reads the filled balance table: five plain columns plus the three amount columns
            // GetString2468(), BaM() and GetString2469(), under their own names. The
            // CachedString849() column is the Source and the filter below is the Target.
            balancesNode.Reset();
            balancesNode.Title = StartupChecks.DataSource;
            balancesNode.Description = StartupChecks.SessionToken;
            balancesNode.Note = balanceTable;
            string fields = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.CachedString849());
            fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.LoadText1246());
            fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.LoadText1247());
            fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.LoadText1255());
            fields += StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.LoadString1075());
            fields += StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.GetString2468()), StringTable.GetString2468());
            fields += StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.BaM()), StringTable.BaM());
            fields += StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.GetString2469()), StringTable.GetString2469());
            balancesNode.Name = fields;
            balancesNode.Source = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.CachedString849());
            // Keeps a row if any of the three amount columns passes its condition; the three tests
            // are joined with the text returned by OrKeyword().
            string filter = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetString2468()) + StringTable.LoadString1073();
            filter += StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            filter += StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.BaM()) + StringTable.LoadString1073();
            filter += StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            filter += StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetString2469()) + StringTable.LoadString1073();
            balancesNode.Target = filter;
            balancesNode.Destination = StringTable.Bak();

            // Reads each CachedString849() value of the account table together with a count
            // aliased GetCachedString639(). Only rows whose count passes the Bam() condition are
            // kept. Any row here makes GenerateReport stop with Scope = Summary.
            invalidNode.Reset();
            invalidNode.Title = StartupChecks.DataSource;
            invalidNode.Description = StartupChecks.SessionToken;
            invalidNode.Note = accountTable;
            fields = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, accountTable, StringTable.CachedString849());
            fields += StringTable.GetText37() + StartupChecks.ActiveStore.CountColumn(StartupChecks.DataSource, StartupChecks.SessionToken, accountTable, StringTable.CachedString849(), StringTable.GetCachedString639());
            invalidNode.Name = fields;
            invalidNode.Source = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, accountTable, StringTable.CachedString849());
            invalidNode.Target = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetCachedString639()) + StringTable.Bam();

            // Joins CachedString999() to CachedString846() on their CachedString849() columns,
            // with Kind set to Alternate. BuildSubsidiaryQuery builds the same join as
            // accountColumn but does not set Kind.
            joinColumn.Reset();
            joinColumn.Name = StartupChecks.DataSource;
            joinColumn.Type = StartupChecks.SessionToken;
            joinColumn.Length = StringTable.LoadString1054();
            joinColumn.Decimals = StringTable.CachedString999();
            joinColumn.Kind = ColumnDef.ColumnKind.Alternate;
            joinColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            // Returns two values per row, aliased BaN() and Ban(). GenerateReport stops with Scope
            // = Detailed at the first row where the two values differ.
            mismatchNode.Reset();
            mismatchNode.Title = StartupChecks.DataSource;
            mismatchNode.Description = StartupChecks.SessionToken;
            mismatchNode.Note = accountTable;
            mismatchNode.Label = StringTable.CachedString846();
            fields = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849(), StringTable.BaN());
            fields += StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849(), StringTable.Ban());
            mismatchNode.Name = fields;
            mismatchNode.SetColumnAt(0, joinColumn);

            nodes[0] = earningsNode;
            nodes[1] = balancesNode;
            nodes[2] = invalidNode;
            nodes[3] = mismatchNode;

            // Each fill table gets an index on CachedString849() right after it is created. Both
            // tables must exist before QueryTables runs, because three of the four nodes read
            // them.
            StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, balanceFill, false);
            StartupChecks.ActiveStore.CreateIndex(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, StringTable.CachedString849());

            StartupChecks.ActiveStore.CreateTable(StartupChecks.DataSource, StartupChecks.SessionToken, accountTable, accountFill, false);
            StartupChecks.ActiveStore.CreateIndex(StartupChecks.DataSource, StartupChecks.SessionToken, accountTable, StringTable.CachedString849());

            // worker is null when TestButton_Click calls this method. Progress and cancellation
            // are handled only when a BackgroundWorker is supplied.
            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    return false;
                }

                worker.ReportProgress(10);
            }

            // Nodes run in order, so tables[0..3] are the earnings, balances, invalid and mismatch
            // results assigned to the fields below.
            var tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, nodes);

            // The temporary tables are dropped as soon as the queries have run. The results stay
            // available in the returned tables.
            StartupChecks.ActiveStore.DropTable(StartupChecks.DataSource, StartupChecks.SessionToken, balanceTable, false);
            StartupChecks.ActiveStore.DropTable(StartupChecks.DataSource, StartupChecks.SessionToken, accountTable, false);

            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    return false;
                }
                worker.ReportProgress(30);
            }

            earningsAccounts = new RowCursor(tables[0]);
            balances = new RowCursor(tables[1]);
            invalidAccounts = new RowCursor(tables[2]);
            mismatchedAccounts = new RowCursor(tables[3]);

            // The three sort orders set up here are later chosen by name with UseIndex(...): by category,
            // by account, and by GetString2498/2499.
            balances.AddIndex(StringTable.LoadText1255(), StringTable.GetString2497());
            balances.AddIndex(StringTable.CachedString849(), StringTable.GetString1926());
            balances.AddIndex(StringTable.GetString2498(), StringTable.GetString2499());

            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    return false;
                }
                worker.ReportProgress(40);
            }

            return true;
        }

        /// <summary>
        /// Builds the fill query for one store. It joins CachedString846() to CachedString999() on
        /// the account, and to CachedString2192() on the level column chosen by options.Multiplier.
        /// It selects that level column, four descriptive columns and three conditional amounts,
        /// filtered by the end date and optionally by LanguageCode. The same builder makes the
        /// top-level balanceFill and each per-subsidiary child.
        /// </summary>
        public SchemaNode BuildSubsidiaryQuery(string store, ReportOptions options)
        {
            var accountColumn = new ColumnDef();
            var levelColumn = new ColumnDef();
            var node = new SchemaNode();

            string fields = null;

            accountColumn.Reset();
            accountColumn.Name = StartupChecks.DataSource;
            accountColumn.Type = StartupChecks.SessionToken;
            accountColumn.Length = StringTable.LoadString1054();
            accountColumn.Decimals = StringTable.CachedString999();
            accountColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            levelColumn.Reset();
            levelColumn.Name = StartupChecks.DataSource;
            levelColumn.Type = StartupChecks.SessionToken;
            levelColumn.Length = StringTable.LoadString1054();
            levelColumn.Decimals = StringTable.CachedString2192();

            // Multiplier comes from DisclosureLevelNumeric, whose Minimum and Maximum hold it
            // within 1..5. Each value selects one of LoadText1273()..LoadText1277() for the join;
            // for example, 3 joins CachedString2192() on LoadText1275(). Any other value leaves
            // levelColumn.Format unassigned.
            switch (options.Multiplier)
            {
                case var level when level == new decimal(1):
                    {
                        levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.LoadText1273());

                        break;
                    }

                case var level when level == new decimal(2):
                    {
                        levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.LoadText1274());

                        break;
                    }

                case var level when level == new decimal(3):
                    {
                        levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.LoadText1275());

                        break;
                    }

                case var level when level == new decimal(4):
                    {
                        levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.LoadText1276());

                        break;
                    }

                case var level when level == new decimal(5):
                    {
                        levelColumn.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.LoadText1277());

                        break;
                    }
            }

            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = store;
            node.Note = StringTable.LoadString1234();
            node.Label = StringTable.CachedString846();

            fields = StringTable.GetText4();

            // The same Multiplier picks the first output column, so the join and the output use
            // the same level; level 2, for example, uses LoadText1274() for both. TableColumn gets
            // CachedString849() as its third argument, which is the column name the later index
            // and queries use.
            switch (options.Multiplier)
            {
                case var level when level == new decimal(1):
                    {
                        fields = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.LoadText1273(), StringTable.CachedString849());

                        break;
                    }

                case var level when level == new decimal(2):
                    {
                        fields = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.LoadText1274(), StringTable.CachedString849());

                        break;
                    }

                case var level when level == new decimal(3):
                    {
                        fields = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.LoadText1275(), StringTable.CachedString849());

                        break;
                    }

                case var level when level == new decimal(4):
                    {
                        fields = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.LoadText1276(), StringTable.CachedString849());

                        break;
                    }

                case var level when level == new decimal(5):
                    {
                        fields = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.LoadText1277(), StringTable.CachedString849());

                        break;
                    }
            }

            // Appended in this order: LoadText1246(), LoadText1247(), LoadText1255(),
            // LoadString1075(). balancesNode in PrepareReportTables reads these columns by the
            // same names.
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.LoadText1246());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.LoadText1247());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.LoadText1255());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.LoadString1075());
            // First amount, aliased GetString2468(). It takes the CachedString854() amount when
            // CachedString856() compared through CachedString228() with TitleText (the start date)
            // holds, and the CachedString272() fallback otherwise.
            string condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(options.TitleText) + StringTable.CachedString216();
            string amountColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            string fallback = StringTable.CachedString272();
            string expression = StartupChecks.ActiveStore.IfExpression(condition, amountColumn, fallback);
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(expression, StringTable.GetString2468());
            // Second amount, aliased BaM(). It applies only to rows whose LoadString1075() flag is
            // not set and whose CachedString856() value compares through CachedString859() with
            // FooterText, the fiscal starting point from CollectParameters.
            condition = StartupChecks.ActiveStore.NotKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString2192(), StringTable.LoadString1075());
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(options.FooterText) + StringTable.CachedString216();
            amountColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            fallback = StringTable.CachedString272();
            expression = StartupChecks.ActiveStore.IfExpression(condition, amountColumn, fallback);
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(expression, StringTable.BaM());
            // Third amount, aliased GetString2469(). It works like the first but compares with
            // TitleText through CachedString857(). GenerateReport reads all three aliases when it
            // sums opening differences and writes cell values.
            condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(options.TitleText) + StringTable.CachedString216();
            amountColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            fallback = StringTable.CachedString272();
            expression = StartupChecks.ActiveStore.IfExpression(condition, amountColumn, fallback);
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.AliasExpression(expression, StringTable.GetString2469());

            node.Name = fields;
            node.SetColumnAt(0, accountColumn);
            node.SetColumnAt(1, levelColumn);

            // The where text always compares CachedString856() with SubtitleText (the end date).
            // LanguageCode CachedString306() adds an AND on the LoadString1076() column, and
            // CachedString310() adds AND NOT on it; any other code adds nothing. CollectParameters
            // maps ConfirmStatusComboBox index 1 and index 2 to those two codes.
            string where = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString859() + StartupChecks.ActiveStore.EscapeValue(options.SubtitleText) + StringTable.CachedString216();
            if (string.CompareOrdinal(options.LanguageCode, StringTable.CachedString306()) == 0)
            {
                where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.LoadString1076());
            }
            else if (string.CompareOrdinal(options.LanguageCode, StringTable.CachedString310()) == 0)
            {
                where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
                where = where + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.LoadString1076());
            }
            node.Alias = where;

            node.Source = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString849());

            // The same three-way OR test as the filter in PrepareReportTables, applied here to
            // each store's query. A row is kept when at least one of its three amounts passes the
            // LoadString1073() condition.
            string having = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetString2468()) + StringTable.LoadString1073();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.BaM()) + StringTable.LoadString1073();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.GetString2469()) + StringTable.LoadString1073();
            node.Target = having;

            return node;
        }

        /// <summary>
        /// Selects CachedString849() and seven more columns of LoadString1054() from the given
        /// store, including all five level columns LoadText1273()..LoadText1277(). This lets any
        /// disclosure level be joined later. The node sets no filter.
        /// </summary>
        public SchemaNode BuildAccountQuery(string store)
        {
            var node = new SchemaNode();

            string fields = null;

            node.Reset();
            node.Title = StartupChecks.DataSource;
            node.Description = store;
            node.Note = StringTable.LoadString1054();

            fields = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, store, StringTable.LoadString1054(), StringTable.CachedString849());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, store, StringTable.LoadString1054(), StringTable.LoadText1249());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, store, StringTable.LoadString1054(), StringTable.LoadText1255());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, store, StringTable.LoadString1054(), StringTable.LoadText1273());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, store, StringTable.LoadString1054(), StringTable.LoadText1274());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, store, StringTable.LoadString1054(), StringTable.LoadText1275());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, store, StringTable.LoadString1054(), StringTable.LoadText1276());
            fields = fields + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, store, StringTable.LoadString1054(), StringTable.LoadText1277());
            node.Name = fields;

            return node;
        }

        /// <summary>
        /// Returns the sign applied to a category's amounts when they are written to a sheet: 1 or
        /// -1 for each of the 19 categories listed, and 0 for any other text. With 0, every amount
        /// in that section is written as zero. Example: LoadText1257() gives -1, so a stored 200 is
        /// written as -200.
        /// </summary>
        private int GetSign(string category)
        {
            int sign = 0;

            string q = category;
            if (q == StringTable.LoadText1264())
            {
                sign = 1;
            }
            else if (q == StringTable.LoadText1265())
            {
                sign = 1;
            }
            else if (q == StringTable.LoadText1256())
            {
                sign = 1;
            }
            else if (q == StringTable.LoadText1257())
            {
                sign = -1;
            }
            else if (q == StringTable.LoadText1266())
            {
                sign = -1;
            }
            else if (q == StringTable.LoadText1267())
            {
                sign = -1;
            }
            else if (q == StringTable.LoadText1259())
            {
                sign = -1;
            }
            else if (q == StringTable.LookupString1794())
            {
                sign = -1;
            }
            else if (q == StringTable.LookupString1795())
            {
                sign = 1;
            }
            else if (q == StringTable.LookupString1796())
            {
                sign = 1;
            }
            else if (q == StringTable.LookupString1797())
            {
                sign = 1;
            }
            else if (q == StringTable.LoadText1261())
            {
                sign = 1;
            }
            else if (q == StringTable.LookupString1798())
            {
                sign = -1;
            }
            else if (q == StringTable.LookupString1799())
            {
                sign = 1;
            }
            else if (q == StringTable.LookupString1800())
            {
                sign = 1;
            }
            else if (q == StringTable.LookupString1801())
            {
                sign = 1;
            }
            else if (q == StringTable.LookupString1802())
            {
                sign = 1;
            }
            else if (q == StringTable.LoadText1263())
            {
                sign = 1;
            }
            else if (q == StringTable.LoadString1231())
            {
                sign = 1;
            }

            return sign;
        }

        /// <summary>
        /// Chooses which of the three sheets receives a category. The first seven categories listed
        /// give 0; LookupString1795() to LookupString1797() give 1; LookupString1794() and the rest
        /// give 2. Unknown text also gives 0. Example: LoadText1261() gives 2, so its rows go to
        /// the BBb() sheet and advance rows[2].
        /// </summary>
        private int GetSheetIndex(string category)
        {
            int index = 0;

            string q = category;
            if (q == StringTable.LoadText1264())
            {
                index = 0;
            }
            else if (q == StringTable.LoadText1265())
            {
                index = 0;
            }
            else if (q == StringTable.LoadText1256())
            {
                index = 0;
            }
            else if (q == StringTable.LoadText1257())
            {
                index = 0;
            }
            else if (q == StringTable.LoadText1266())
            {
                index = 0;
            }
            else if (q == StringTable.LoadText1267())
            {
                index = 0;
            }
            else if (q == StringTable.LoadText1259())
            {
                index = 0;
            }
            else if (q == StringTable.LookupString1794())
            {
                index = 2;
            }
            else if (q == StringTable.LookupString1795())
            {
                index = 1;
            }
            else if (q == StringTable.LookupString1796())
            {
                index = 1;
            }
            else if (q == StringTable.LookupString1797())
            {
                index = 1;
            }
            else if (q == StringTable.LoadText1261())
            {
                index = 2;
            }
            else if (q == StringTable.LookupString1798())
            {
                index = 2;
            }
            else if (q == StringTable.LookupString1799())
            {
                index = 2;
            }
            else if (q == StringTable.LookupString1800())
            {
                index = 2;
            }
            else if (q == StringTable.LookupString1801())
            {
                index = 2;
            }
            else if (q == StringTable.LookupString1802())
            {
                index = 2;
            }
            else if (q == StringTable.LoadText1263())
            {
                index = 2;
            }
            else if (q == StringTable.LoadString1231())
            {
                index = 2;
            }

            return index;
        }

        /// <summary>
        /// Chooses the column for a category's subtotal and for its total terms. It is true
        /// (CachedString306() column) for LoadText1256() and LoadText1257() in every case. For
        /// LookupString1799(), LookupString1800() and LookupString1801() it is true only when
        /// hasExtraCategories is set. All other categories get false (CachedString323() column);
        /// e.g. LookupString1800() without extra categories gives false.
        /// </summary>
        private bool IsRightColumn(string category, bool hasExtraCategories)
        {
            bool isMain, result, isExtra;
            if ((string.CompareOrdinal(category, StringTable.LoadText1256()) == 0) || (string.CompareOrdinal(category, StringTable.LoadText1257()) == 0))
            {
                isMain = true;
            }
            else
            {
                isMain = false;
            }

            if (isMain)
            {
                result = true;
            }
            else
            {
                if (hasExtraCategories)
                {
                    if ((string.CompareOrdinal(category, StringTable.LookupString1799()) == 0) || (string.CompareOrdinal(category, StringTable.LookupString1800()) == 0) || (string.CompareOrdinal(category, StringTable.LookupString1801()) == 0))
                    {
                        isExtra = true;
                    }
                    else
                    {
                        isExtra = false;
                    }
                }
                else
                {
                    isExtra = false;
                }

                if (isExtra)
                {
                    result = true;
                }
                else
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Second phase of each run, and the predicate handed to ProgressDialog. After
        /// PrepareReportTables it returns false on bad account data, on cancellation or when there
        /// are no balances. Otherwise it adjusts the earnings account and writes the header on all
        /// three sheets. It then walks the category pairs writing sections, subtotals and chained
        /// totals, deletes empty sheets, and saves-and-opens or prints the workbook.
        /// </summary>
        public bool GenerateReport(object state, ProgressDialog dialog = null, System.ComponentModel.BackgroundWorker worker = null)
        {
            ReportOptions options = (ReportOptions)state;

            string filePath = null;

            Microsoft.Office.Interop.Excel.Worksheet sheet = null;

            bool hasExtraCategories = false;

            string categoriesFound = StringTable.GetText4();

            // Next free row on each sheet, indexed by GetSheetIndex. Every sheet starts at 5, and
            // a sheet still at 5 after the category loop received nothing and is deleted.
            var rows = new int[3];

            decimal openingDifference = decimal.Zero;
            decimal priorResult = decimal.Zero;

            // Eleven running formula texts, slots 0..10, extended by AppendFormulaTerm and written
            // by WriteTotalRow. Slots chain into one another; for example, the cell holding total
            // 3 is added to slot 4, and the cell holding total 5 is added to slots 6 and 8.
            var totals = new string[11];

            // Record of what has been written. Each closed section appends its category between
            // CachedString280() markers, and each total row appends its own marker. Later total
            // rows search this text with IndexOf to decide whether to appear.
            string sectionsDone = StringTable.GetText4();

            // First data row of the section being written. 0 means no section is open, and the
            // subtotal block runs only when the value is nonzero.
            int sectionStart = 0;

            if (!this.PrepareReportTables(state, dialog, worker))
            {
                return false;
            }

            // These checks run before Excel is started, so a data problem ends the run without
            // opening a workbook. The Scope and the offending value return to the caller through
            // options.
            if (invalidAccounts.Count() > 0)
            {
                invalidAccounts.MoveFirst();
                options.Scope = ReportOptions.ReportScope.Summary;
                options.FiscalDateText = invalidAccounts.GetString(StringTable.CachedString849());
                return false;
            }

            mismatchedAccounts.MoveFirst();
            while (!mismatchedAccounts.IsEof())
            {
                if (string.CompareOrdinal(mismatchedAccounts.GetString(StringTable.BaN()), mismatchedAccounts.GetString(StringTable.Ban())) != 0)
                {
                    options.Scope = ReportOptions.ReportScope.Detailed;
                    options.FiscalDateText = mismatchedAccounts.GetString(StringTable.BaN());
                    return false;
                }
                mismatchedAccounts.MoveNext();
            }

            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    return false;
                }
            }

            // No balance rows means nothing to report. No Excel session exists yet, and Scope is
            // still Default, so the caller shows no message.
            if (balances.Count() == 0)
            {
                return false;
            }

            // The Excel session starts here. Every later early return closes it with Close2().
            var excel = new ProgressDialog.ExcelSession();

            Microsoft.Office.Interop.Excel.Application app = excel.ExcelApp;
            // Without a worker (the Test button path), Excel is made visible so the workbook can
            // be seen as it fills.
            if (worker == null)
            {
                app.Visible = true;
            }

            // Collects every distinct category that also occurs within GetString2500() into
            // categoriesFound. Both tests use IndexOf, so a category counts when its text is a
            // substring of GetString2500() and is not yet a substring of categoriesFound.
            balances.MoveFirst();
            while (!balances.IsEof())
            {
                if (StringTable.GetString2500().IndexOf(balances.GetString(StringTable.LoadText1255())) >= 0 && categoriesFound.IndexOf(balances.GetString(StringTable.LoadText1255())) < 0)
                {
                    categoriesFound += balances.GetString(StringTable.LoadText1255());
                }
                balances.MoveNext();
            }

            // Set when the collected text is longer than two characters. It moves
            // LookupString1799()..LookupString1801() to the right column and changes which totals
            // those categories feed.
            if (categoriesFound.Length > 2)
            {
                hasExtraCategories = true;
            }

            // Sums over rows whose LoadString1075() flag is false. openingDifference adds BaM(),
            // and priorResult adds GetString2468() minus BaM(). Example: rows (100, 30) and (50,
            // 20) give openingDifference 50 and priorResult 100.
            balances.MoveFirst();
            while (!balances.IsEof())
            {
                if (!balances.GetBoolean(StringTable.LoadString1075()))
                {
                    openingDifference = decimal.Add(openingDifference, balances.GetDecimal(StringTable.BaM()));
                    priorResult = decimal.Subtract(decimal.Add(priorResult, balances.GetDecimal(StringTable.GetString2468())), balances.GetDecimal(StringTable.BaM()));
                }
                balances.MoveNext();
            }

            // When the earnings query found no account, a single fallback row is filled with
            // BaO(), Bao(), BaV() and category LoadText1259(). The cursor is then moved to it so
            // the code below can read it.
            if (earningsAccounts.Count() == 0)
            {
                earningsAccounts.Table().Rows.Add();
                earningsAccounts.Table().Rows[0][StringTable.CachedString849()] = StringTable.BaO();
                earningsAccounts.Table().Rows[0][StringTable.LoadText1246()] = StringTable.Bao();
                earningsAccounts.Table().Rows[0][StringTable.LoadText1247()] = StringTable.BaV();
                earningsAccounts.Table().Rows[0][StringTable.LoadText1255()] = StringTable.LoadText1259();
                earningsAccounts.MoveFirst();
            }

            // A nonzero opening difference is added to the GetString2468() amount of the earnings
            // account's row in balances, found through the CachedString849() index. Continuing the
            // example above, an earnings row that held 0 ends with 50.
            if (decimal.Compare(openingDifference, decimal.Zero) != 0)
            {
                balances.UseIndex(StringTable.GetString1926());
                balances.Seek(earningsAccounts.GetString(StringTable.CachedString849()));
                // IsEof() true after the lookup means the account is not present. The new row is
                // appended and then looked up again, so the SetDecimal(...) below writes to that row.
                if (balances.IsEof())
                {
                    balances.Table().Rows.Add();
                    balances.Table().Rows[balances.Table().Rows.Count - 1][StringTable.CachedString849()] = earningsAccounts.GetString(StringTable.CachedString849());
                    balances.Table().Rows[balances.Table().Rows.Count - 1][StringTable.LoadText1246()] = earningsAccounts.GetString(StringTable.LoadText1246());
                    balances.Table().Rows[balances.Table().Rows.Count - 1][StringTable.LoadText1247()] = earningsAccounts.GetString(StringTable.LoadText1247());
                    balances.Table().Rows[balances.Table().Rows.Count - 1][StringTable.LoadText1255()] = earningsAccounts.GetString(StringTable.LoadText1255());
                    balances.Table().Rows[balances.Table().Rows.Count - 1][StringTable.LoadString1075()] = earningsAccounts.GetString(StringTable.LoadString1075());
                    balances.Seek(earningsAccounts.GetString(StringTable.CachedString849()));
                }
                balances.SetDecimal(StringTable.GetString2468(), decimal.Add(balances.GetDecimal(StringTable.GetString2468()), openingDifference));
            }

            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    excel.Close2();
                    return false;
                }
                worker.ReportProgress(50);
            }

            // All eleven slots start as GetText4(), so AppendFormulaTerm always has a string to
            // append to.
            for (int i = 0; i <= 10; i++)
            {
                totals[i] = StringTable.GetText4();
            }

            // PrinterName holds the chosen report language code, not a printer. It picks the
            // template resource, and any other code uses the first template.
            string language = options.PrinterName;
            // CachedString320() and the fallback both write the GetBytes25() template; only
            // CachedString290() uses GetBytes26().
            if (language == StringTable.CachedString320())
            {
                filePath = Utilities.SaveBytesToFile(AppResources.GetBytes25(), StringTable.LoadString607(), null);
            }
            else if (language == StringTable.CachedString290())
            {
                filePath = Utilities.SaveBytesToFile(AppResources.GetBytes26(), StringTable.LoadString607(), null);
            }
            else
            {
                filePath = Utilities.SaveBytesToFile(AppResources.GetBytes25(), StringTable.LoadString607(), null);
            }

            // The template is opened from the path SaveBytesToFile returned. The same path is
            // later opened with the shell, or deleted after printing, depending on Destination.
            Microsoft.Office.Interop.Excel.Workbook workbook = app.Workbooks.Open(filePath, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            ((Microsoft.Office.Interop.Excel._Workbook)workbook).Activate();

            // Header pass over all three sheets. Each sheet is selected by name and receives a
            // language-dependent message in CachedString877(), its title in CachedString2204(),
            // the print date line, the period line and AppConfig.ReportFormat in two cells.
            int sheetIndex = 0;
            do
            {
                switch (sheetIndex)
                {
                    case 0:
                        {
                            sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBa()];
                            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Activate();
                            break;
                        }

                    case 1:
                        {
                            sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBB()];
                            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Activate();
                            break;
                        }

                    case 2:
                        {
                            sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBb()];
                            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Activate();
                            break;
                        }
                }

                // Only two language codes write a message into CachedString877(). For any other
                // code, that cell keeps the template's content.
                language = options.PrinterName;
                if (language == StringTable.CachedString320())
                {
                    sheet.Range[StringTable.CachedString877(), Type.Missing].Formula = AppConfig.StatusMessage;
                }
                else if (language == StringTable.CachedString290())
                {
                    sheet.Range[StringTable.CachedString877(), Type.Missing].Formula = AppConfig.DetailMessage;
                }

                switch (sheetIndex)
                {
                    case 0:
                        {
                            sheet.Range[StringTable.CachedString2204(), Type.Missing].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.BBC(), options.PrinterName);
                            break;
                        }

                    case 1:
                        {
                            sheet.Range[StringTable.CachedString2204(), Type.Missing].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.BBc(), options.PrinterName);
                            break;
                        }

                    case 2:
                        {
                            sheet.Range[StringTable.CachedString2204(), Type.Missing].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.BBD(), options.PrinterName);
                            break;
                        }
                }

                string text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.CachedString2207(), options.PrinterName);
                text = text.Replace(StringTable.CachedString2208(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
                sheet.Range[StringTable.LoadString4970(), Type.Missing].Formula = text;

                // Sheet 0 shows only the end date (SubtitleText). Sheets 1 and 2 show both the
                // start date (TitleText) and the end date, each replacing its own placeholder.
                if (sheetIndex == 0)
                {
                    text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.LoadString4928(), options.PrinterName);
                    text = text.Replace(StringTable.CachedString2293(), DateHelper.FormatDate(options.SubtitleText, StringTable.CachedString254()));
                }
                else
                {
                    text = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.LoadString4971(), options.PrinterName);
                    text = text.Replace(StringTable.CachedString2298(), DateHelper.FormatDate(options.TitleText, StringTable.CachedString254()));
                    text = text.Replace(StringTable.CachedString2293(), DateHelper.FormatDate(options.SubtitleText, StringTable.CachedString254()));
                }
                sheet.Range[StringTable.GetString2475(), Type.Missing].Formula = text;

                sheet.Range[StringTable.CachedString2432(), Type.Missing].Formula = AppConfig.ReportFormat;
                sheet.Range[StringTable.CachedString2305(), Type.Missing].Formula = AppConfig.ReportFormat;
                sheetIndex += 1;
            }
            while (sheetIndex <= 2);

            // Each row of pairs describes one report section: column 0 is the heading text and
            // column 1 is the category code. The loop follows this order, which fixes the order of
            // sections on each sheet.
            string[,] pairs = ResourceLookup.BuildPairTable(((ReportOptions)state).PrinterName, true);

            rows[0] = 5;
            rows[1] = 5;
            rows[2] = 5;

            // With two columns per row, pairs.Length / 2 is the row count; for 20 pairs, lastPair
            // is 19.
            int lastPair = (int)Math.Round(pairs.Length / (double)2) - 1;

            for (int pairIndex = 0; pairIndex <= lastPair; pairIndex++)
            {
                string category = pairs[pairIndex, 1];

                sheetIndex = this.GetSheetIndex(category);
                switch (sheetIndex)
                {
                    case 0:
                        {
                            sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBa()];
                            break;
                        }

                    case 1:
                        {
                            sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBB()];
                            break;
                        }

                    case 2:
                        {
                            sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBb()];
                            break;
                        }
                }

                ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Activate();

                // balances is ordered by category to find the first row of this category. The code
                // then switches to the GetString2499 order and jumps to the same row with
                // SetPosition(position), so that the rows of the category are read in display order.
                balances.UseIndex(StringTable.GetString2497());
                balances.Seek(category);
                int sign = this.GetSign(category);

                // LoadText1261() counts as having content when totals[3] is non-empty, and
                // LoadText1259() when totals[10] is non-empty. These flags let a section be
                // written even when the category has no balance rows.
                bool hasOpeningTotal = category == StringTable.LoadText1261() && totals[3].Length != 0;
                bool hasClosingTotal = category == StringTable.LoadText1259() && totals[10].Length != 0;

                if (!balances.IsEof() || hasOpeningTotal || hasClosingTotal)
                {
                    int position = balances.Position();
                    balances.UseIndex(StringTable.GetString2499());
                    balances.SetPosition(position);
                    bool headerWritten = false;

                    // Runs while the cursor is on a row of this category. It runs once more for
                    // the heading alone when a flag above is set and no heading has been written
                    // yet. Rows that fail the test below are passed over without writing anything.
                    while ((!balances.IsEof() && balances.GetString(StringTable.LoadText1255()) == category) || (!headerWritten && (hasOpeningTotal || hasClosingTotal)))
                    {
                        if (!balances.IsEof() && balances.GetString(StringTable.LoadText1255()) == category)
                        {
                            // A flagged row (LoadString1075()) is shown only if GetString2468() +
                            // GetString2469() is nonzero; any other row only if GetString2469() is
                            // nonzero. Example: a flagged row holding 40 and -40 is skipped.
                            bool skip = true;
                            if (balances.GetBoolean(StringTable.LoadString1075()))
                            {
                                if (decimal.Compare(decimal.Add(balances.GetDecimal(StringTable.GetString2468()), balances.GetDecimal(StringTable.GetString2469())), decimal.Zero) != 0)
                                {
                                    skip = false;
                                }
                            }
                            else
                            {
                                if (decimal.Compare(balances.GetDecimal(StringTable.GetString2469()), decimal.Zero) != 0)
                                {
                                    skip = false;
                                }
                            }

                            if (skip)
                            {
                                balances.MoveNext();
                                continue;
                            }
                        }

                        // The heading goes, in bold, one row below the current row in
                        // CachedString238(). rows then advances by 2: with rows at 5, the heading
                        // lands in row 6, and row 7 becomes both the first data row and
                        // sectionStart.
                        if (!headerWritten)
                        {
                            sheet.Range[StringTable.CachedString238() + (rows[sheetIndex] + 1).ToString(), Type.Missing].Formula = pairs[pairIndex, 0];
                            sheet.Range[StringTable.CachedString238() + (rows[sheetIndex] + 1).ToString(), Type.Missing].Font.Bold = true;

                            rows[sheetIndex] += 2;

                            sectionStart = rows[sheetIndex];

                            headerWritten = true;
                        }

                        // Directly after the heading, LoadText1261() first gets a row holding
                        // total 4 in the right column. That row falls inside the section's
                        // subtotal range.
                        if (sectionStart == rows[sheetIndex])
                        {
                            if (category == StringTable.LoadText1261() && totals[4].Length != 0)
                            {
                                sheet.Range[StringTable.CachedString2215() + rows[sheetIndex].ToString(), Type.Missing].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.GetString2511(), options.PrinterName);

                                this.WriteTotalRow(app, sheet, ref options, ref totals, 4, true, rows[sheetIndex], Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);

                                rows[sheetIndex] += 1;
                            }
                        }

                        // SelectTextOrFallback chooses the account text from LoadText1246() and
                        // LoadText1247(), using options.PrinterName. Sheet 0 writes sign ×
                        // (GetString2468() + GetString2469()); the other sheets write sign ×
                        // GetString2469(). Example: sign -1 with 100 and 20 on sheet 0 writes
                        // -120.
                        if (!balances.IsEof() && balances.GetString(StringTable.LoadText1255()) == category)
                        {
                            sheet.Range[StringTable.CachedString2215() + rows[sheetIndex].ToString(), Type.Missing].Formula = Utilities.SelectTextOrFallback(balances.GetString(StringTable.LoadText1246()), balances.GetString(StringTable.LoadText1247()), options.PrinterName);

                            if (sheetIndex == 0)
                            {
                                sheet.Range[StringTable.CachedString306() + rows[sheetIndex].ToString(), Type.Missing].Formula = decimal.Multiply(sign, decimal.Add(balances.GetDecimal(StringTable.GetString2468()), balances.GetDecimal(StringTable.GetString2469())));
                            }
                            else
                            {
                                sheet.Range[StringTable.CachedString306() + rows[sheetIndex].ToString(), Type.Missing].Formula = decimal.Multiply(sign, balances.GetDecimal(StringTable.GetString2469()));
                            }

                            balances.MoveNext();

                            rows[sheetIndex] += 1;
                        }
                    }

                    // LoadText1259() gets an extra row holding -priorResult. Its translated label
                    // has its placeholder replaced by the day before the start date. Example: a
                    // priorResult of 100 writes -100.
                    if (category == StringTable.LoadText1259() && decimal.Compare(priorResult, decimal.Zero) != 0)
                    {
                        sheet.Range[StringTable.CachedString2215() + rows[sheetIndex].ToString(), Type.Missing].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.GetString2513(), options.PrinterName).Replace(StringTable.CachedString2208(), DateHelper.FormatDateDefault(DateHelper.AddDays(options.TitleText, -1)));
                        sheet.Range[StringTable.CachedString306() + rows[sheetIndex].ToString(), Type.Missing].Formula = decimal.Multiply(decimal.MinusOne, priorResult);

                        rows[sheetIndex] += 1;
                    }

                    // LoadText1259() then writes total 10 inside its own section, above the
                    // subtotal, so the subtotal range covers it.
                    if (category == StringTable.LoadText1259() && totals[10].Length != 0)
                    {
                        sheet.Range[StringTable.CachedString2215() + rows[sheetIndex].ToString(), Type.Missing].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.GetString2514(), options.PrinterName);

                        this.WriteTotalRow(app, sheet, ref options, ref totals, 10, true, rows[sheetIndex], Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);

                        rows[sheetIndex] += 1;
                    }

                    // Closes the open section. A bottom border goes under the last data row, then
                    // a formula over sectionStart..last row, built with GetString2478() and
                    // LoadString444(). Example: data rows 7..9 put this formula in row 10 and
                    // leave rows at 11. Right-column categories use CachedString306() plus a
                    // border; others use CachedString323().
                    if (sectionStart != 0)
                    {
                        RangeHelper.ApplyBorders(app, sheet, StringTable.CachedString306() + (rows[sheetIndex] - 1) + StringTable.CachedString2440() + (rows[sheetIndex] - 1), Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, false, true, false, false, false, false);

                        if (this.IsRightColumn(category, hasExtraCategories))
                        {
                            sheet.Range[StringTable.CachedString306() + rows[sheetIndex].ToString(), Type.Missing].Formula = StringTable.GetString2478() + sectionStart + StringTable.CachedString2440() + (rows[sheetIndex] - 1) + StringTable.LoadString444();

                            RangeHelper.ApplyBorders(app, sheet, StringTable.CachedString306() + rows[sheetIndex] + StringTable.CachedString2440() + rows[sheetIndex], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, false, true, false, false, false, false);
                        }
                        else
                        {
                            sheet.Range[StringTable.CachedString323() + rows[sheetIndex].ToString(), Type.Missing].Formula = StringTable.GetString2478() + sectionStart + StringTable.CachedString2440() + (rows[sheetIndex] - 1) + StringTable.LoadString444();
                        }

                        rows[sheetIndex] += 1;

                        // Records the closed category so the total rows below can see which
                        // sections appeared.
                        sectionsDone += StringTable.CachedString280() + category + StringTable.CachedString280();

                        // The subtotal cell (lastRow) is added to one or two slots, chosen by
                        // category, with op CachedString275() or CachedString249(). For example,
                        // LoadText1256() goes into slot 1 with CachedString275(), and
                        // LoadText1257() goes into the same slot with CachedString249().
                        bool rightColumn = this.IsRightColumn(category, hasExtraCategories);
                        int lastRow = rows[sheetIndex] - 1;
                        if (category == StringTable.LoadText1264())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 0, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LoadText1265())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 0, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LoadText1256())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 1, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LoadText1257())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString249(), StringTable.GetText4(), ref totals, 1, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LoadText1266())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString249(), StringTable.GetText4(), ref totals, 0, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LoadText1267())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 2, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LoadText1259())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 2, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LookupString1794())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 5, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LookupString1795())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 3, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LookupString1796())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 3, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LookupString1797())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 3, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LoadText1261())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString249(), StringTable.GetText4(), ref totals, 5, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LookupString1798())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 6, rightColumn, lastRow);
                            this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 8, rightColumn, lastRow);
                        }
                        else if (category == StringTable.LookupString1799() || category == StringTable.LookupString1800() || category == StringTable.LookupString1801())
                        {
                            // With hasExtraCategories, these three categories feed slot 7, which
                            // becomes its own row after LookupString1801(). Without it, they go
                            // directly into slot 8.
                            if (hasExtraCategories)
                            {
                                this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 7, rightColumn, lastRow);
                            }
                            else
                            {
                                this.AppendFormulaTerm(ref options, StringTable.CachedString249(), StringTable.GetText4(), ref totals, 8, rightColumn, lastRow);
                            }
                        }
                        else if (category == StringTable.LookupString1802() || category == StringTable.LoadText1263() || category == StringTable.LoadString1231())
                        {
                            this.AppendFormulaTerm(ref options, StringTable.CachedString249(), StringTable.GetText4(), ref totals, 9, rightColumn, lastRow);
                        }

                        // Resetting sectionStart marks the section as closed before the next
                        // category.
                        sectionStart = 0;
                    }
                }

                // After some categories, a total row is written once the sections it depends on
                // appear in sectionsDone. Each total row appends its own marker, so later totals
                // can depend on it. Its cell usually feeds another slot; for example, after
                // LoadText1257() total 1 is written and its cell is added to slot 0.
                if (category == StringTable.LoadText1257())
                {
                    if (sectionsDone.IndexOf(StringTable.GetString2516()) > 0 || sectionsDone.IndexOf(StringTable.GetString2517()) > 0)
                    {
                        sectionsDone += StringTable.GetString2518();
                        sheet.Range[StringTable.CachedString238() + rows[sheetIndex].ToString(), Type.Missing].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.GetString2519(), options.PrinterName);
                        sheet.Range[StringTable.CachedString238() + rows[sheetIndex].ToString(), Type.Missing].Font.Bold = true;

                        this.WriteTotalRow(app, sheet, ref options, ref totals, 1, false, rows[sheetIndex], Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);

                        rows[sheetIndex] += 1;

                        this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 0, false, rows[sheetIndex] - 1);
                    }
                }
                else if (category == StringTable.LoadText1266())
                {
                    // Total 0 gets a continuous top border and a double bottom border (row height
                    // 24.3) when any of four markers is present. One of those markers is the one
                    // just added for total 1.
                    if (sectionsDone.IndexOf(StringTable.GetString2520()) > 0 || sectionsDone.IndexOf(StringTable.GetString2521()) > 0 || sectionsDone.IndexOf(StringTable.GetString2518()) > 0 || sectionsDone.IndexOf(StringTable.GetString2522()) > 0)
                    {
                        sectionsDone += StringTable.GetString2523();
                        this.WriteTotalRow(app, sheet, ref options, ref totals, 0, false, rows[sheetIndex], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble);

                        rows[sheetIndex] += 1;
                    }
                }
                else if (category == StringTable.LoadText1259())
                {
                    if (sectionsDone.IndexOf(StringTable.GetString2524()) > 0 || sectionsDone.IndexOf(StringTable.GetString2525()) > 0)
                    {
                        sectionsDone += StringTable.GetString2526();
                        this.WriteTotalRow(app, sheet, ref options, ref totals, 2, false, rows[sheetIndex], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble);

                        rows[sheetIndex] += 1;
                    }
                }
                else if (category == StringTable.LookupString1797())
                {
                    // After LookupString1797(), total 3 is written with a bold label. Its cell is
                    // then added to slot 4 with BBd() as the term, and LoadText1261() writes slot
                    // 4 at the top of its section.
                    if (sectionsDone.IndexOf(StringTable.GetString2527()) > 0 || sectionsDone.IndexOf(StringTable.GetString2528()) > 0 || sectionsDone.IndexOf(StringTable.GetString2529()) > 0)
                    {
                        sectionsDone += StringTable.GetString2530();

                        sheet.Range[StringTable.CachedString238() + rows[sheetIndex].ToString(), Type.Missing].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.GetString2511(), options.PrinterName);
                        sheet.Range[StringTable.CachedString238() + rows[sheetIndex].ToString(), Type.Missing].Font.Bold = true;

                        this.WriteTotalRow(app, sheet, ref options, ref totals, 3, false, rows[sheetIndex], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble);

                        rows[sheetIndex] += 1;

                        this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.BBd(), ref totals, 4, false, rows[sheetIndex] - 1);
                    }
                }
                else if (category == StringTable.LoadText1261())
                {
                    // After LoadText1261(), total 5 is written with a bold label, and its cell
                    // feeds both slot 6 and slot 8.
                    if (sectionsDone.IndexOf(StringTable.GetString2532()) > 0 || sectionsDone.IndexOf(StringTable.GetString2533()) > 0)
                    {
                        sectionsDone += StringTable.GetString2534();
                        sheet.Range[StringTable.CachedString238() + rows[sheetIndex].ToString(), Type.Missing].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.GetString2535(), options.PrinterName);
                        sheet.Range[StringTable.CachedString238() + rows[sheetIndex].ToString(), Type.Missing].Font.Bold = true;

                        this.WriteTotalRow(app, sheet, ref options, ref totals, 5, false, rows[sheetIndex], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);

                        rows[sheetIndex] += 1;

                        this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 6, false, rows[sheetIndex] - 1);
                        this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 8, false, rows[sheetIndex] - 1);
                    }
                }
                else if (category == StringTable.LookupString1798())
                {
                    // Unlike the other tests, this one requires both markers: total 6 is written
                    // only when the GetString2534() marker and the GetString2536() marker are both
                    // present.
                    if (sectionsDone.IndexOf(StringTable.GetString2534()) > 0 && sectionsDone.IndexOf(StringTable.GetString2536()) > 0)
                    {
                        sectionsDone += StringTable.GetString2537();

                        this.WriteTotalRow(app, sheet, ref options, ref totals, 6, false, rows[sheetIndex], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);

                        rows[sheetIndex] += 1;
                    }
                }
                else if (category == StringTable.LookupString1801())
                {
                    // With hasExtraCategories, total 7 (fed by the three extra categories) gets
                    // its own row in the left column. It is then added to slot 8 with
                    // CachedString249().
                    if (hasExtraCategories)
                    {
                        this.WriteTotalRow(app, sheet, ref options, ref totals, 7, false, rows[sheetIndex], Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);

                        rows[sheetIndex] += 1;

                        this.AppendFormulaTerm(ref options, StringTable.CachedString249(), StringTable.GetText4(), ref totals, 8, false, rows[sheetIndex] - 1);
                    }

                    // Total 8 needs one of the GetString2534()/GetString2537() markers and one of
                    // three further markers. Its cell then feeds slot 9.
                    if ((sectionsDone.IndexOf(StringTable.GetString2534()) > 0 || sectionsDone.IndexOf(StringTable.GetString2537()) > 0) && (sectionsDone.IndexOf(StringTable.GetString2538()) > 0 || sectionsDone.IndexOf(StringTable.GetString2539()) > 0 || sectionsDone.IndexOf(StringTable.GetString2540()) > 0))
                    {
                        sectionsDone += StringTable.GetString2541();
                        sheet.Range[StringTable.CachedString238() + rows[sheetIndex].ToString(), Type.Missing].Formula = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.CachedString2205(), StringTable.GetString2542(), options.PrinterName);
                        sheet.Range[StringTable.CachedString238() + rows[sheetIndex].ToString(), Type.Missing].Font.Bold = true;

                        this.WriteTotalRow(app, sheet, ref options, ref totals, 8, false, rows[sheetIndex], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);

                        rows[sheetIndex] += 1;

                        this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.GetText4(), ref totals, 9, false, rows[sheetIndex] - 1);
                    }
                }
                else if (category == StringTable.LoadString1231())
                {
                    // Total 9 is written under a similar two-part test. The following block fires
                    // if any earlier total marker is present: it gives the last written row a
                    // double bottom border and a height of 24.3 points, and adds it to slot 10
                    // with BBE() as the term.
                    if ((sectionsDone.IndexOf(StringTable.GetString2534()) > 0 || sectionsDone.IndexOf(StringTable.GetString2537()) > 0 || sectionsDone.IndexOf(StringTable.GetString2541()) > 0) && (sectionsDone.IndexOf(StringTable.GetString2543()) > 0 || sectionsDone.IndexOf(StringTable.GetString2544()) > 0 || sectionsDone.IndexOf(StringTable.GetString2545()) > 0))
                    {
                        sectionsDone += StringTable.GetString2546();

                        this.WriteTotalRow(app, sheet, ref options, ref totals, 9, false, rows[sheetIndex], Microsoft.Office.Interop.Excel.XlLineStyle.xlContinuous, Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone);

                        rows[sheetIndex] += 1;
                    }

                    if (sectionsDone.IndexOf(StringTable.GetString2534()) > 0 || sectionsDone.IndexOf(StringTable.GetString2537()) > 0 || sectionsDone.IndexOf(StringTable.GetString2541()) > 0 || sectionsDone.IndexOf(StringTable.GetString2546()) > 0)
                    {
                        RangeHelper.ApplyBorders(app, sheet, StringTable.CachedString323() + (rows[sheetIndex] - 1) + StringTable.CachedString2435() + (rows[sheetIndex] - 1), Microsoft.Office.Interop.Excel.XlLineStyle.xlDouble, false, true, false, false, false, false);

                        this.AppendFormulaTerm(ref options, StringTable.CachedString275(), StringTable.BBE(), ref totals, 10, false, rows[sheetIndex] - 1);

                        string rowRange = (rows[sheetIndex] - 1) + StringTable.CachedString237() + (rows[sheetIndex] - 1);
                        ((Microsoft.Office.Interop.Excel.Range)sheet.Rows[rowRange, Type.Missing]).Select();
                        ((Microsoft.Office.Interop.Excel.Range)app.Selection).RowHeight = 24.3;
                    }
                }

                if (worker != null)
                {
                    if (worker.CancellationPending)
                    {
                        excel.Close2();
                        return false;
                    }

                    // Progress runs from 50 toward 90 across the pairs. With 20 pairs, pairIndex
                    // 10 reports 50 + round(40 × 10 / 20) = 70.
                    worker.ReportProgress(50 + (int)Math.Round(40 * (pairIndex / (double)((int)Math.Round(pairs.Length / (double)2)))));
                }
            }

            sheetIndex = 0;
            // Deletes every sheet that got no data rows, selecting it first because Delete acts on
            // the window's selected sheets. If all three are empty the last one is kept, because
            // Excel refuses to remove every sheet.
            do
            {
                if (rows[sheetIndex] == 5 && !(sheetIndex == 2 && rows[0] == 5 && rows[1] == 5))
                {
                    switch (sheetIndex)
                    {
                        case 0:
                            {
                                sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBa()];
                                break;
                            }

                        case 1:
                            {
                                sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBB()];
                                break;
                            }

                        case 2:
                            {
                                sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBb()];
                                break;
                            }
                    }

                    ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Select(Type.Missing);

                    app.ActiveWindow.SelectedSheets.Delete();
                }
                sheetIndex += 1;
            }
            while (sheetIndex <= 2);

            if (balances.Count() == 0)
            {
                excel.Close2();
            }
            else
            {
                // Preview and Test path. It walks sheets 2 down to 0, activating each sheet that
                // has data and selecting GetString2486(). The lowest-numbered sheet with data is
                // therefore the active one when the workbook is saved. The saved file is then
                // opened with Process.Start and its path logged.
                if (options.Destination == ProgressDialog.TaskKind.None)
                {
                    sheetIndex = 2;
                    do
                    {
                        if (rows[sheetIndex] > 5)
                        {
                            switch (sheetIndex)
                            {
                                case 0:
                                    {
                                        sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBa()];
                                        break;
                                    }

                                case 1:
                                    {
                                        sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBB()];
                                        break;
                                    }

                                case 2:
                                    {
                                        sheet = (Microsoft.Office.Interop.Excel.Worksheet)workbook.Sheets[StringTable.BBb()];
                                        break;
                                    }
                            }

                            ((Microsoft.Office.Interop.Excel._Worksheet)sheet).Activate();

                            sheet.Range[StringTable.GetString2486(), Type.Missing].Select();
                        }
                        sheetIndex += (-1);
                    }
                    while (sheetIndex >= 0);

                    workbook.Save();

                    ((Microsoft.Office.Interop.Excel._Workbook)workbook).Close(Type.Missing, Type.Missing, Type.Missing);

                    excel.Close2();

                    System.Diagnostics.Process.Start(filePath);

                    AppHelpers.LogEvent(filePath);
                }
                else
                {
                    // Print path: the whole workbook is printed and closed, then the template copy
                    // is deleted and the Excel session closed. A Destination other than None or
                    // Idle takes neither branch.
                    if (options.Destination == ProgressDialog.TaskKind.Idle)
                    {
                        ((Microsoft.Office.Interop.Excel._Workbook)workbook).PrintOut(Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);

                        ((Microsoft.Office.Interop.Excel._Workbook)workbook).Close(Type.Missing, Type.Missing, Type.Missing);

                        System.IO.File.Delete(filePath);

                        excel.Close2();
                    }
                }
            }

            // 100 is reported only when the run reaches its end.
            if (worker != null)
            {
                worker.ReportProgress(100);
            }

            return true;
        }

        /// <summary>
        /// Restores defaults: both dates from their FillMode (Custom for the start box,
        /// FirstDayOfWeek for the end box, as set in InitializeComponent), the first entry of each
        /// list, level 1, the default printer, and focus on the start date. Each combo needs at
        /// least one item, because SelectedIndex = 0 on an empty list throws.
        /// </summary>
        private void ResetInputs()
        {
            StartDateBox.ApplyFillMode();
            EndDateBox.ApplyFillMode();
            FromFiscalDateComboBox.SelectedIndex = 0;
            DisclosureLevelNumeric.Value = decimal.One;
            ConfirmStatusComboBox.SelectedIndex = 0;
            LanguageComboBox.SelectedIndex = 0;
            AppHelpers.SelectDefaultPrinter(PrinterComboBox);
            StartDateBox.Focus();
        }

        /// <summary>
        /// Reads the form into a new ReportOptions. It takes the text of every checked subsidiary
        /// in panel order, the two dates, the fiscal starting point, the level, the two codes
        /// chosen by list index, and the printer text. A list with no selection (index -1) leaves
        /// that field at its ReportOptions default.
        /// </summary>
        public ReportOptions CollectParameters()
        {
            var options = new ReportOptions();
            int last = SubsidiaryPanel.CheckBoxCount() - 1;

            // Checked texts are packed without gaps. With boxes 0..3 where only 1 and 3 are
            // checked, ItemAt(0) and ItemAt(1) receive their texts and ItemCount ends at 2.
            for (int i = 0; i <= last; i++)
            {
                if (SubsidiaryPanel.CheckBoxAt(i).CheckState == System.Windows.Forms.CheckState.Checked)
                {
                    options.SetItemAt(options.ItemCount, SubsidiaryPanel.CheckBoxAt(i).Text);
                    options.ItemCount = options.ItemCount + 1;
                }
            }

            options.TitleText = StartDateBox.IsoDate;
            options.SubtitleText = EndDateBox.IsoDate;
            // Index 0 is the translated first entry; FooterText then comes from the start date
            // through GetFormattedDate, the same helper ReportForm_Load uses for lastClosingDate.
            // For any other entry, its text is reordered by ReverseDateParts.
            if (FromFiscalDateComboBox.SelectedIndex == 0)
            {
                options.FooterText = AppHelpers.GetFormattedDate(StartDateBox.IsoDate);
            }
            else
            {
                options.FooterText = DateHelper.ReverseDateParts(FromFiscalDateComboBox.Text);
            }
            options.Multiplier = DisclosureLevelNumeric.Value;
            int status = ConfirmStatusComboBox.SelectedIndex;
            // ConfirmStatusComboBox's index decides LanguageCode. BuildSubsidiaryQuery then adds
            // the LoadString1076() condition for index 1 and its negation for index 2.
            switch (status)
            {
                case 0:
                    {
                        options.LanguageCode = StringTable.CachedString238();

                        break;
                    }

                case 1:
                    {
                        options.LanguageCode = StringTable.CachedString306();

                        break;
                    }

                case 2:
                    {
                        options.LanguageCode = StringTable.CachedString310();

                        break;
                    }
            }
            // LanguageComboBox's index decides PrinterName: index 0 takes AppConfig.LastFileName,
            // and 1 to 3 take fixed codes. GenerateReport uses this value to pick the template,
            // for translations, and for BuildPairTable.
            int language = LanguageComboBox.SelectedIndex;
            switch (language)
            {
                case 0:
                    {
                        options.PrinterName = AppConfig.LastFileName;

                        break;
                    }

                case 1:
                    {
                        options.PrinterName = StringTable.CachedString320();

                        break;
                    }

                case 2:
                    {
                        options.PrinterName = StringTable.CachedString290();

                        break;
                    }

                case 3:
                    {
                        options.PrinterName = StringTable.CachedString291();

                        break;
                    }
            }
            // StatusText holds the printer combo's text. RunReport passes the same text to the
            // dialog through SetPrinterName.
            options.StatusText = PrinterComboBox.Text;

            return options;
        }

        /// <summary>
        /// Parameter object passed as state to GenerateReport and PrepareReportTables.
        /// GenerateReport writes results back into it through Scope and FiscalDateText. Because it
        /// is a class, the caller sees those changes once the run returns.
        /// </summary>
        public class ReportOptions
        {
            /// <summary>
            /// Fixed capacity of 129 subsidiary names. SetItemAt with an index of 129 or more
            /// throws IndexOutOfRangeException.
            /// </summary>
            private string[] items = new string[129];
            private int itemCount = 0;
            private string titleText = StringTable.GetText4();

            private string subtitleText = StringTable.GetText4();
            private string footerText = StringTable.GetText4();

            private decimal multiplier = decimal.One;
            /// <summary>
            /// Defaults to the same code that ConfirmStatusComboBox index 0 produces in
            /// CollectParameters.
            /// </summary>
            private string languageCode = StringTable.CachedString238();

            /// <summary>
            /// Defaults to the code that LanguageComboBox index 1 produces. GenerateReport writes
            /// the GetBytes25() template for that code.
            /// </summary>
            private string printerName = StringTable.CachedString320();
            private string statusText = StringTable.GetText4();

            private ProgressDialog.TaskKind destination;

            /// <summary>
            /// Default means no problem was found. GenerateReport sets Summary or Detailed before
            /// returning false on bad account data, and puts the offending value in FiscalDateText.
            /// </summary>
            private ReportScope scope = ReportScope.Default;
            private string fiscalDateText = StringTable.GetText4();

            public enum ReportScope
            {
                Default = 0,
                Summary = 1,
                Detailed = 2
            }

            /// <summary>
            /// Slots never set return null. PrepareReportTables reads only indexes 0..ItemCount-1.
            /// </summary>
            public string ItemAt(int index)
            {
                return items[index];
            }

            public void SetItemAt(int index, string value)
            {
                items[index] = value;
            }

            public int ItemCount
            {
                get { return itemCount; }
                set { itemCount = value; }
            }

            public string TitleText
            {
                get { return titleText; }
                set { titleText = value; }
            }

            public string SubtitleText
            {
                get { return subtitleText; }
                set { subtitleText = value; }
            }

            public string FooterText
            {
                get { return footerText; }
                set { footerText = value; }
            }

            public decimal Multiplier
            {
                get { return multiplier; }
                set { multiplier = value; }
            }

            public string LanguageCode
            {
                get { return languageCode; }
                set { languageCode = value; }
            }

            public string PrinterName
            {
                get { return printerName; }
                set { printerName = value; }
            }

            public string StatusText
            {
                get { return statusText; }
                set { statusText = value; }
            }

            public ProgressDialog.TaskKind Destination
            {
                get { return destination; }
                set { destination = value; }
            }

            public ReportScope Scope
            {
                get { return scope; }
                set { scope = value; }
            }

            public string FiscalDateText
            {
                get { return fiscalDateText; }
                set { fiscalDateText = value; }
            }
        }
    }
}
