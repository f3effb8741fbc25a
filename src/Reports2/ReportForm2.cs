/*
 * Drives a balance report screen. The constructor binds the host tab page, and copied mode shows
 * the branch picker; Load checks access, fills the fiscal-date, status, language, printer and
 * branch lists, then resets the inputs. Preview and Print collect the inputs into a ReportRequest
 * and hand WriteEpplusReport to a ProgressDialog, while Test runs it directly. Each writer first
 * calls BuildReport, which configures a LedgerBuilder and runs one grouped query into the shared
 * RecordSet cursor, then walks that cursor category by category into a spreadsheet template and
 * opens or prints the file.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using OfficeOpenXml;
using OfficeOpenXml.Style;
using App;
using App.Controls;
using Branches;
using Localization;
using Excel = Microsoft.Office.Interop.Excel;

namespace Reports2
{
    [DesignerGenerated()]
    public partial class ReportForm2 : FileDropControl
    {
        /// <summary>
        /// Fixed at construction. When true it shows the branch controls, switches the permission
        /// key, adds the branch query in Load, adds the branch filter to the report query and adds
        /// the branch selection to the sheet title.
        /// </summary>
        private bool CopiedMode;
        /// <summary>
        /// Host tab page. It supplies the dialog and report title and the shortcut flags, and
        /// receives this control through its Session property.
        /// </summary>
        private CustomTabPage MyParentSubForm;
        /// <summary>
        /// Rebuilt on every BuildReport call, and its SaveReport is called on each return path of
        /// the writers after BuildReport.
        /// </summary>
        private LedgerBuilder FormatExcel;
        /// <summary>
        /// Result cursor of the last BuildReport call. IsEmptyAccountRow, PositionOnCategory and
        /// InCategory all read it, so BuildReport must run before any of them.
        /// </summary>
        private RowCursor RecordSet;
        /// <summary>
        /// Set only in Load. It is the formatted current date from which the start box's preset
        /// text is derived.
        /// </summary>
        private string fiscalStartFillingDate;

        /// <summary>
        /// Throws at the Session assignment if lMyParentSubForm is null, because the assignment
        /// dereferences it without a check.
        /// </summary>
        public ReportForm2(CustomTabPage lMyParentSubForm, bool LCopiedMode)
        {
            // Subscribed before InitializeComponent, so the handler is in place before the control
            // can be loaded.
            Load += ReportForm2_Load;
            MyParentSubForm = null;
            // Creates the child controls. Their property setters attach the click and validation
            // handlers defined below.
            InitializeComponent();
            MyParentSubForm = lMyParentSubForm;
            CopiedMode = LCopiedMode;
            // Registers this control as the tab page's session, which the tab page uses to reach
            // OnSettingsApplied.
            MyParentSubForm.Session = this;
            // The designer leaves both branch controls hidden; only copied mode reveals them.
            if (CopiedMode)
            {
                BranchListLabel.Visible = true;
                BranchListPanel.Visible = true;
            }
        }

        /// <summary>
        /// Preview passes TaskKind.None, which WriteEpplusReport treats as "open the saved file".
        /// </summary>
        private void PreviewButton_Click(object sender, EventArgs e)
        {
            RunOutput(ProgressDialog.TaskKind.None);
        }

        /// <summary>
        /// Print passes TaskKind.Idle, which WriteEpplusReport treats as "print through Excel and
        /// delete the file".
        /// </summary>
        private void PrintButton_Click(object sender, EventArgs e)
        {
            RunOutput(ProgressDialog.TaskKind.Idle);
        }

        /// <summary>
        /// Shared body of Preview and Print. The request is collected before validation, but it is
        /// only used when the check passes.
        /// </summary>
        private void RunOutput(ProgressDialog.TaskKind mode)
        {
            ReportRequest request = CollectRequest();
            // In copied mode at least one branch must be checked. With zero checked, a message box
            // is shown and no report is run, and the form is not reset.
            if (CopiedMode && BranchListPanel.CountChecked() == 0)
            {
                // Caption and message come from the translator under a section built from this
                // control's object path, using the last opened file's language source.
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchMessageSection(), StringTable.MessageCaptionKey(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchMessageSection(), StringTable.NoBranchSelectedKey(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                request.OutputMode = mode;
                // The dialog receives the request object and later passes it back to the predicate
                // as its first argument.
                ProgressDialog dialog = new ProgressDialog(MyParentSubForm.Title, mode, request);
                // WriteEpplusReport is the work the dialog runs; it receives the request, the
                // dialog and the worker.
                dialog.SetPredicate(new ProgressDialog.WorkerPredicate(WriteEpplusReport));
                if (mode == ProgressDialog.TaskKind.Idle)
                {
                    // Only printing needs a printer. The name is taken from the combo text at
                    // click time, separately from the PrinterName stored in the request.
                    dialog.SetPrinterName(PrinterComboBox.Text);
                }
                // Modal, so ResetForm below runs only after the dialog closes, whether the report
                // finished, was cancelled or produced nothing.
                dialog.ShowDialog();
                ResetForm();
            }
        }

        /// <summary>
        /// In copied mode the branch checks are cleared as well; ResetForm itself never touches the
        /// branch list.
        /// </summary>
        private void ResetButton_Click(object sender, EventArgs e)
        {
            if (CopiedMode)
            {
                BranchListPanel.UncheckAll();
            }
            ResetForm();
        }

        /// <summary>
        /// Runs the same report as Preview but on the calling thread with no dialog or worker, so
        /// there is no progress display and no cancellation. Load hides this button unless a
        /// debugger is attached.
        /// </summary>
        private void TestButton_Click(object sender, EventArgs e)
        {
            ReportRequest request = CollectRequest();
            // Same branch check as RunOutput: with no branch checked in copied mode, only the
            // message is shown.
            if (CopiedMode && BranchListPanel.CountChecked() == 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchMessageSection(), StringTable.MessageCaptionKey(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.BranchMessageSection(), StringTable.NoBranchSelectedKey(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
            }
            else
            {
                request.OutputMode = ProgressDialog.TaskKind.None;
                // A null worker makes every progress and cancellation block in the writers a
                // no-op.
                WriteEpplusReport(request, null, null);
                ResetForm();
            }
        }

        /// <summary>
        /// The end date may not precede the start date. The test is a binary string comparison of
        /// the two date strings, which orders them correctly only while both use the same
        /// fixed-width, year-first form.
        /// </summary>
        private void EndDateBox_Validating(object sender, CancelEventArgs e)
        {
            if (Operators.CompareString(EndDateBox.IsoDate, StartDateBox.IsoDate, false) < 0)
            {
                string caption = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DateMessageSection(), StringTable.MessageCaptionKey(), AppConfig.LastFileName);
                string message = Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.DateMessageSection(), StringTable.DateOrderErrorKey(), AppConfig.LastFileName);
                MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1);
                // Cancelling the validation keeps focus in the end box until the order is valid.
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Runs after the start box validates. When the start date is later than the end date, the
        /// end date is moved up to match, so editing the start forward never triggers the error in
        /// EndDateBox_Validating.
        /// </summary>
        private void StartDateBox_Validated(object sender, EventArgs e)
        {
            if (Operators.CompareString(StartDateBox.IsoDate, EndDateBox.IsoDate, false) > 0)
            {
                EndDateBox.CompactDate = StartDateBox.IsoDate;
            }
        }

        /// <summary>
        /// Order matters here. The access check runs first, then the date preset, then the queries,
        /// then the list filling, and ResetForm last, because ResetForm selects index 0 in lists
        /// that this method fills.
        /// </summary>
        private void ReportForm2_Load(object sender, EventArgs e)
        {
            SchemaNode fiscalNode = new SchemaNode();
            SchemaNode branchNode = new SchemaNode();
            SchemaNode[] nodes = new SchemaNode[2];
            RowCursor branchCursor = null;

            // Copied mode checks a different permission key from the plain report.
            string permissionKey = CopiedMode ? StringTable.BranchReportKey() : StringTable.ReportKey();
            // If the access check fails, the menus are reset and the currently selected desktop
            // tab is removed, and nothing else is initialized.
            if (!AppHelpers.SaveRecordWithDialog(AppConfig.AuthToken, StartupChecks.SessionToken, permissionKey, StringTable.AccessCheckAction(), MyParentSubForm.Title, true, true))
            {
                base.ResetMenus();
                MyServices.AppShell.MainForm.CompanyDesktop.RemovePage(MyServices.AppShell.MainForm.CompanyDesktop.GetTabControl().SelectedTab);
                return;
            }

            EnableShortcuts();
            // The Test button stays visible only when a debugger is attached.
            if (!DataStore.DebuggerAttached)
            {
                TestButton.Visible = false;
            }

            // The current date is formatted compactly and passed through GetFormattedDate. The
            // start box's preset is then one day after that parsed result.
            fiscalStartFillingDate = AppHelpers.GetFormattedDate(DateHelper.FormatCompactDate(DateAndTime.Now));
            DateTime fiscalStart = DateHelper.ParseDate(fiscalStartFillingDate);
            StartDateBox.PresetText = DateHelper.FormatCompactDate(fiscalStart.AddDays(1d));

            // Query for the fiscal-date list: one column from the fiscal table, ordered by that
            // same column with the descending keyword appended, so the combo below lists the
            // newest entry first.
            fiscalNode.Reset();
            fiscalNode.Title = StartupChecks.DataSource;
            fiscalNode.Description = StartupChecks.SessionToken;
            fiscalNode.Note = StringTable.FiscalTableName();
            fiscalNode.Name = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalTableName(), StringTable.FiscalDateColumn());
            string fiscalOrder = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.FiscalTableName(), StringTable.FiscalDateColumn());
            fiscalOrder = fiscalOrder + StringTable.CachedString217() + StartupChecks.ActiveStore.DescendingKeyword();
            fiscalNode.Mapping = fiscalOrder;
            fiscalNode.Destination = StringTable.FiscalQueryName();

            // Branch query for copied mode. It selects four columns separated by the list
            // separator and is ordered by the branch id column.
            if (CopiedMode)
            {
                branchNode.Reset();
                branchNode.Title = StartupChecks.DataSource;
                branchNode.Description = StartupChecks.SessionToken;
                branchNode.Note = StringTable.CachedString226();
                string branchColumns = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.CachedString227());
                branchColumns = branchColumns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchNameColumn());
                branchColumns = branchColumns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchShortNameColumn());
                branchColumns = branchColumns + StringTable.GetText37() + StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchIdColumn());
                branchNode.Name = branchColumns;
                branchNode.Mapping = StartupChecks.ActiveStore.QualifiedColumn(StartupChecks.DataSource, StartupChecks.SessionToken, StringTable.CachedString226(), StringTable.BranchIdColumn());
                branchNode.Destination = StringTable.BranchQueryName();
            }

            // The array always has two slots. Outside copied mode nodes[1] stays null, and
            // tables[1] is read only in copied mode.
            nodes[0] = fiscalNode;
            if (CopiedMode)
            {
                nodes[1] = branchNode;
            }

            // One call runs every node and returns the tables in node order, so tables[0] is the
            // fiscal result.
            DataTable[] tables = StartupChecks.ActiveStore.QueryTables(StartupChecks.DataSource, nodes);
            RowCursor fiscalCursor = new RowCursor(tables[0]);
            if (CopiedMode)
            {
                branchCursor = new RowCursor(tables[1]);
                // The branch cursor gets an index on the branch id column.
                branchCursor.AddIndex(StringTable.BranchIdColumn(), StringTable.GetText4());
            }

            // Item 0 is always the translated current-period entry, and CollectRequest treats
            // index 0 specially. If the fiscal table has rows, a fixed item follows, then one
            // formatted date per row.
            FromFiscalDateComboBox.Items.Clear();
            FromFiscalDateComboBox.Items.Add(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormTextSection(), StringTable.CurrentFiscalKey(), AppConfig.LastFileName));
            if (fiscalCursor.Count() > 0)
            {
                FromFiscalDateComboBox.Items.Add(StringTable.CachedString249());
            }
            fiscalCursor.MoveFirst();
            while (!fiscalCursor.IsEof())
            {
                FromFiscalDateComboBox.Items.Add(DateHelper.FormatDateDefault(fiscalCursor.GetString(StringTable.FiscalDateColumn())));
                fiscalCursor.MoveNext();
            }

            // The status, language and printer lists are filled by shared helpers. The order of
            // their items is what CollectRequest's index mapping depends on.
            AppHelpers.PopulateSortOptions(ConfirmStatusComboBox);
            AppHelpers.FillChoicesWithOption(LanguageComboBox, true);
            AppHelpers.LoadPrinterList(PrinterComboBox);

            if (CopiedMode)
            {
                // The first checkbox is the translated all-branches entry. Its display text and
                // its last argument are the same translated string.
                BranchListPanel.AddCheckBox(Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormTextSection(), StringTable.AllBranchesKey(), AppConfig.LastFileName), StringTable.GetText4(), Translator.Translate(Utilities.BuildObjectPath(this) + StringTable.FormTextSection(), StringTable.AllBranchesKey(), AppConfig.LastFileName));
                branchCursor.MoveFirst();
                while (!branchCursor.IsEof())
                {
                    // Each branch row adds one checkbox labelled with a prefix, the branch id, a
                    // separator and the trimmed branch name. The other two arguments come from one
                    // code column and the id column.
                    BranchListPanel.AddCheckBox(StringTable.LoadString485() + branchCursor.GetString(StringTable.BranchIdColumn()) + StringTable.BranchSeparator() + branchCursor.GetString(StringTable.BranchNameColumn()).Trim(), branchCursor.GetString(StringTable.CachedString227()), branchCursor.GetString(StringTable.BranchIdColumn()));
                    branchCursor.MoveNext();
                }
            }

            ResetForm();
        }

        /// <summary>
        /// Called through the tab page's session. Slot2, Slot3 and Slot4 map to Reset, Preview and
        /// Print, matching the flags set in EnableShortcuts; any other flag is ignored.
        /// </summary>
        public override void OnSettingsApplied(CustomTabPage.TabPageFlag flag)
        {
            switch (flag)
            {
                case CustomTabPage.TabPageFlag.Slot2:
                    ResetButton.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot3:
                    PreviewButton.TryClick();
                    break;
                case CustomTabPage.TabPageFlag.Slot4:
                    PrintButton.TryClick();
                    break;
            }
        }

        /// <summary>
        /// Turns on the three tab-page flags that OnSettingsApplied later turns into button clicks.
        /// </summary>
        private void EnableShortcuts()
        {
            MyParentSubForm.SetFlag(CustomTabPage.TabPageFlag.Slot2, true);
            MyParentSubForm.SetFlag(CustomTabPage.TabPageFlag.Slot3, true);
            MyParentSubForm.SetFlag(CustomTabPage.TabPageFlag.Slot4, true);
        }

        /// <summary>
        /// Maps disclosure level 1 to 5 to its account-level column name. Any other value returns
        /// null, and null makes BuildReport skip the level join condition and the level column. The
        /// numeric control on the form is limited to 1 through 5.
        /// </summary>
        private static string AccountLevelColumn(decimal level)
        {
            if (decimal.Compare(level, decimal.One) == 0)
            {
                return StringTable.AccountLevel1Column();
            }
            if (decimal.Compare(level, new decimal(2L)) == 0)
            {
                return StringTable.AccountLevel2Column();
            }
            if (decimal.Compare(level, new decimal(3L)) == 0)
            {
                return StringTable.AccountLevel3Column();
            }
            if (decimal.Compare(level, new decimal(4L)) == 0)
            {
                return StringTable.AccountLevel4Column();
            }
            if (decimal.Compare(level, new decimal(5L)) == 0)
            {
                return StringTable.AccountLevel5Column();
            }
            return null;
        }

        /// <summary>
        /// Appends the separator and the AND keyword to the filter. When a level column is known,
        /// it then appends a test that the column is not equal to the escaped code. Called once for
        /// each code to be excluded.
        /// </summary>
        private string AppendExcludedCode(string filter, string levelColumn, string excludedCode)
        {
            filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            if (levelColumn != null)
            {
                filter = string.Concat(new string[] { filter, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.AccountTableName(), levelColumn), StringTable.NotEqualOperator(), StartupChecks.ActiveStore.EscapeValue(excludedCode), StringTable.CachedString216() });
            }
            return filter;
        }

        /// <summary>
        /// Prepares the report data. It configures and generates the LedgerBuilder, builds one
        /// grouped query with three conditional sums per account and runs it into RecordSet with
        /// three indexes. It returns false only when the worker asks to cancel after the query; the
        /// callers then save the builder and stop.
        /// </summary>
        public bool BuildReport(object requestObject, ProgressDialog dialog, BackgroundWorker worker)
        {
            // A requestObject that is not a ReportRequest throws InvalidCastException here.
            ReportRequest request = (ReportRequest)requestObject;
            ColumnDef accountJoin = new ColumnDef();
            ColumnDef levelJoin = new ColumnDef();
            SchemaNode query = new SchemaNode();
            string columns = null;
            int childIndex = 0;
            string levelColumn = AccountLevelColumn(request.DisclosureLevel);

            // A fresh builder per call, so nothing carries over between reports. In copied mode
            // the branch panel is handed to it as Footer.
            FormatExcel = new LedgerBuilder();
            FormatExcel.CurrentAccount = request.FiscalDate;
            FormatExcel.RangeEnd = request.StartDate;
            FormatExcel.RangeStart = request.EndDate;
            if (CopiedMode)
            {
                FormatExcel.Footer = BranchListPanel;
            }
            FormatExcel.ReportType = request.ConfirmStatus;
            FormatExcel.HasPriorPeriod = false;
            FormatExcel.IncludeClosing = false;
            FormatExcel.IncludeRange = false;
            FormatExcel.ProcessSubLedger = true;
            // Generate must run after all properties are set and before BuildFileLink is used for
            // the filter below.
            FormatExcel.Generate();

            // The first join matches one table's code column to the same column of the query's
            // source table.
            accountJoin.Reset();
            accountJoin.Name = StartupChecks.DataSource;
            accountJoin.Type = StartupChecks.SessionToken;
            accountJoin.Length = StringTable.JoinType();
            accountJoin.Decimals = StringTable.CachedString999();
            accountJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString849());

            // The second join links the account table's code to the column for the requested
            // level, so rows group under the account at that level. With no level column, the join
            // gets no condition.
            levelJoin.Reset();
            levelJoin.Name = StartupChecks.DataSource;
            levelJoin.Type = StartupChecks.SessionToken;
            levelJoin.Length = StringTable.JoinType();
            levelJoin.Decimals = StringTable.AccountTableName();
            if (levelColumn != null)
            {
                levelJoin.Format = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTableName(), StringTable.CachedString849()) + StringTable.CachedString1000() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString999(), levelColumn);
            }

            query.Reset();
            query.Title = StartupChecks.DataSource;
            query.Description = StartupChecks.SessionToken;
            query.Note = StringTable.LedgerTableName();
            query.Label = StringTable.CachedString846();
            columns = StringTable.GetText4();
            // The first selected column is the level column, aliased to the code column name,
            // which is the name the GROUP BY source and the cursor index below use.
            if (levelColumn != null)
            {
                columns = StartupChecks.ActiveStore.TableColumn(StringTable.AccountTableName(), levelColumn, StringTable.CachedString849());
            }
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTableName(), StringTable.AccountNameColumn());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTableName(), StringTable.AccountAltNameColumn());
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.TableColumn(StringTable.AccountTableName(), StringTable.AccountCategoryColumn());

            // Opening balance: the amount is summed for rows whose date column passes the first
            // operator against the start date; all other rows add the fixed else value.
            string condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString228() + StartupChecks.ActiveStore.EscapeValue(request.StartDate) + StringTable.CachedString216();
            string amountColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            string elseValue = StringTable.CachedString272();
            string expression = StartupChecks.ActiveStore.IfExpression(condition, amountColumn, elseValue);
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(expression, StringTable.OpeningBalanceAlias());

            // Period debit: the date must pass a second operator against the start date, and the
            // amount must meet the debit suffix condition.
            condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(request.StartDate) + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854()) + StringTable.DebitConditionSuffix();
            amountColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            elseValue = StringTable.CachedString272();
            expression = StartupChecks.ActiveStore.IfExpression(condition, amountColumn, elseValue);
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(expression, StringTable.PeriodDebitAlias());

            // Period credit: the same date test as the debit sum, with the credit suffix condition
            // on the amount instead.
            condition = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()) + StringTable.CachedString857() + StartupChecks.ActiveStore.EscapeValue(request.StartDate) + StringTable.CachedString216();
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            condition = condition + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854()) + StringTable.CreditConditionSuffix();
            amountColumn = StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString854());
            elseValue = StringTable.CachedString272();
            expression = StartupChecks.ActiveStore.IfExpression(condition, amountColumn, elseValue);
            columns = columns + StringTable.GetText37() + StartupChecks.ActiveStore.SumOf(expression, StringTable.PeriodCreditAlias());

            query.Name = columns;
            query.SetColumnAt(0, accountJoin);
            query.SetColumnAt(1, levelJoin);

            // The WHERE clause starts from the builder's file link, then limits the date column
            // against the end date.
            string filter = FormatExcel.BuildFileLink(StringTable.CachedString846());
            filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
            filter = string.Concat(new string[] { filter, StringTable.CachedString217(), StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.CachedString856()), StringTable.CachedString859(), StartupChecks.ActiveStore.EscapeValue(request.EndDate), StringTable.CachedString216() });
            if (CopiedMode)
            {
                // In copied mode the branch panel appends its own condition on the source table.
                filter = filter + BranchListPanel.BuildQuery(StringTable.CachedString846(), true);
            }

            SchemaNode[] extraNodes;
            // Each provider that is present adds exclusion conditions and child nodes. childIndex
            // keeps counting across both providers; for example, 2 nodes from the first and 3 from
            // the second occupy child slots 0 to 4.
            if (DataProviders.RecordFetcherProvider != null)
            {
                filter = AppendExcludedCode(filter, levelColumn, StringTable.ExcludedCode1());
                extraNodes = DataProviders.RecordFetcherProvider.Invoke(request.StartDate, request.EndDate, request.ConfirmStatus);
                for (int i = 0; i <= extraNodes.Length - 1; i++)
                {
                    query.SetChildAt(childIndex, extraNodes[i]);
                    query.SetFlagAt(childIndex, false);
                    childIndex++;
                }
            }

            if (DataProviders.AllRecordsQueryProvider != null)
            {
                filter = AppendExcludedCode(filter, levelColumn, StringTable.ExcludedCode2());
                extraNodes = DataProviders.AllRecordsQueryProvider.Invoke(request.StartDate, request.EndDate, request.ConfirmStatus);
                for (int i = 0; i <= extraNodes.Length - 1; i++)
                {
                    query.SetChildAt(childIndex, extraNodes[i]);
                    query.SetFlagAt(childIndex, false);
                    childIndex++;
                }
            }

            // Upgrade candidates exclude three further codes through the same helper.
            if (StartupChecks.IsUpgradeCandidate)
            {
                filter = AppendExcludedCode(filter, levelColumn, StringTable.UpgradeExcludedCode1());
                filter = AppendExcludedCode(filter, levelColumn, StringTable.UpgradeExcludedCode2());
                filter = AppendExcludedCode(filter, levelColumn, StringTable.UpgradeExcludedCode3());
            }

            // The status strings come from CollectRequest. The second value keeps only rows with
            // the confirmed column set, the third adds NOT to keep only the others, and the
            // default value adds no condition.
            if (Operators.CompareString(request.ConfirmStatus, StringTable.CachedString306(), false) == 0)
            {
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ConfirmedColumn());
            }
            else if (Operators.CompareString(request.ConfirmStatus, StringTable.CachedString310(), false) == 0)
            {
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.AndKeyword();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.NotKeyword();
                filter = filter + StringTable.CachedString217() + StartupChecks.ActiveStore.TableColumn(StringTable.CachedString846(), StringTable.ConfirmedColumn());
            }

            query.Alias = filter;
            query.Source = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.CachedString849());
            // The HAVING text ORs the same condition on the three aliased sums, so a grouped row
            // is kept when any one of them passes.
            string having = StartupChecks.ActiveStore.QuoteIdentifier(StringTable.OpeningBalanceAlias()) + StringTable.NonZeroCondition();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.PeriodDebitAlias()) + StringTable.NonZeroCondition();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.OrKeyword();
            having = having + StringTable.CachedString217() + StartupChecks.ActiveStore.QuoteIdentifier(StringTable.PeriodCreditAlias()) + StringTable.NonZeroCondition();
            query.Target = having;
            query.Destination = StringTable.BalanceQueryName();

            // The query runs with the request language. The category index drives seeking, the
            // code index is added too, and the sort index fixes the output order.
            RecordSet = new RowCursor(StartupChecks.ActiveStore.QueryTable(query, request.Language));
            RecordSet.AddIndex(StringTable.AccountCategoryColumn(), StringTable.CategoryIndexName());
            RecordSet.AddIndex(StringTable.CachedString849(), StringTable.AccountIndexName());
            RecordSet.AddIndex(StringTable.SortColumn(), StringTable.SortIndexName());

            // The only cancellation point in this method comes after the query. Progress 40 marks
            // the end of data preparation.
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
        /// True only when the opening, period debit and period credit sums are all zero. The
        /// writers skip such rows without writing anything or advancing the row counter.
        /// </summary>
        private bool IsEmptyAccountRow()
        {
            bool isEmpty = true;
            if (decimal.Compare(RecordSet.GetDecimal(StringTable.OpeningBalanceAlias()), decimal.Zero) != 0)
            {
                isEmpty = false;
            }
            if (decimal.Compare(RecordSet.GetDecimal(StringTable.PeriodDebitAlias()), decimal.Zero) != 0)
            {
                isEmpty = false;
            }
            if (decimal.Compare(RecordSet.GetDecimal(StringTable.PeriodCreditAlias()), decimal.Zero) != 0)
            {
                isEmpty = false;
            }
            return isEmpty;
        }

        /// <summary>
        /// Inserts the row number eight times between fixed formula pieces, so the cell's formula
        /// points only at cells on its own row. Changing the column layout means changing those
        /// pieces.
        /// </summary>
        private static string ClosingDebitFormula(string row)
        {
            return string.Concat(new string[] { StringTable.FormulaStart(), row, StringTable.FormulaPart2(), row, StringTable.FormulaPart3(), row, StringTable.FormulaPart4(), row, StringTable.ClosingDebitFormulaMiddle(), row, StringTable.FormulaPart2(), row, StringTable.FormulaPart3(), row, StringTable.FormulaPart4(), row, StringTable.FormulaEnd() });
        }

        /// <summary>
        /// Same shape as the debit formula, but with a different middle and tail, so the two
        /// closing cells split one result between the debit and credit sides.
        /// </summary>
        private static string ClosingCreditFormula(string row)
        {
            return string.Concat(new string[] { StringTable.FormulaStart(), row, StringTable.FormulaPart2(), row, StringTable.FormulaPart3(), row, StringTable.FormulaPart4(), row, StringTable.ClosingCreditFormulaMiddle(), row, StringTable.ClosingCreditFormulaPart2(), row, StringTable.ClosingCreditFormulaPart3(), row, StringTable.ClosingCreditFormulaPart4(), row, StringTable.FormulaEnd() });
        }

        /// <summary>
        /// Seeks the category through the category index. If nothing is found it returns false and
        /// the cursor is left at EOF. Otherwise the found position is carried over to the sort
        /// index, so the caller walks accounts in sort order from that record. This works only if
        /// the sort index keeps each category's rows together.
        /// </summary>
        private bool PositionOnCategory(string category)
        {
            RecordSet.UseIndex(StringTable.CategoryIndexName());
            RecordSet.Seek(category);
            if (RecordSet.IsEof())
            {
                return false;
            }
            int position = RecordSet.Position();
            RecordSet.UseIndex(StringTable.SortIndexName());
            RecordSet.SetPosition(position);
            return true;
        }

        /// <summary>
        /// The walk for a category stops at EOF or at the first row whose category differs.
        /// </summary>
        private bool InCategory(string category)
        {
            return !RecordSet.IsEof() && Operators.CompareString(RecordSet.GetString(StringTable.AccountCategoryColumn()), category, false) == 0;
        }

        /// <summary>
        /// Writes the same report through Excel automation instead of the package library. The
        /// session starts before the template is opened, values go in through the Formula property,
        /// and the output mode chooses between saving and opening the file or printing and deleting
        /// it.
        /// </summary>
        public bool WriteExcelReport(object requestObject, ProgressDialog dialog, BackgroundWorker worker)
        {
            ReportRequest request = (ReportRequest)requestObject;
            string filePath = null;
            if (!BuildReport(requestObject, dialog, worker))
            {
                FormatExcel.SaveReport();
                return false;
            }
            // An empty result produces no file at all; the builder is still saved.
            if (RecordSet.Count() == 0)
            {
                FormatExcel.SaveReport();
                return false;
            }

            ProgressDialog.ExcelSession session = new ProgressDialog.ExcelSession();
            Excel.Application excel = session.ExcelApp;
            // With no worker, as in a direct call, Excel is made visible.
            if (worker == null)
            {
                excel.Visible = true;
            }
            if (worker != null)
            {
                if (worker.CancellationPending)
                {
                    // On cancellation the Excel session is closed before returning.
                    session.Close2();
                    FormatExcel.SaveReport();
                    return false;
                }
                worker.ReportProgress(50);
            }

            // The language picks which embedded template bytes are written out. Any unmatched
            // language falls back to the same bytes as the first case.
            if (Operators.CompareString(request.Language, StringTable.CachedString320(), false) == 0)
            {
                filePath = Utilities.SaveBytesToFile(AppResources.GetBytes57(), StringTable.LoadString607(), null);
            }
            else if (Operators.CompareString(request.Language, StringTable.CachedString290(), false) == 0)
            {
                filePath = Utilities.SaveBytesToFile(AppResources.GetBytes59(), StringTable.LoadString607(), null);
            }
            else
            {
                filePath = Utilities.SaveBytesToFile(AppResources.GetBytes57(), StringTable.LoadString607(), null);
            }

            Excel.Workbook workbook = excel.Workbooks.Open(filePath);
            ((Excel._Workbook)workbook).Activate();
            Excel.Worksheet sheet = (Excel.Worksheet)workbook.Sheets[StringTable.InteropSheetName()];
            ((Excel._Worksheet)sheet).Activate();

            // The language-dependent message cell is written only for the two listed languages;
            // otherwise the template's content stays.
            if (Operators.CompareString(request.Language, StringTable.CachedString320(), false) == 0)
            {
                sheet.Range[StringTable.CachedString877()].Formula = AppConfig.StatusMessage;
            }
            else if (Operators.CompareString(request.Language, StringTable.CachedString290(), false) == 0)
            {
                sheet.Range[StringTable.CachedString877()].Formula = AppConfig.DetailMessage;
            }

            // In copied mode the title is the translated branch title followed by the branch
            // selection text between two fixed strings.
            if (CopiedMode)
            {
                sheet.Range[StringTable.TitleCell()].Formula = string.Concat(Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportTextSection()), StringTable.BranchTitleKey(), request.Language), StringTable.LoadString443(), BranchListPanel.GetSelectionText(), StringTable.LoadString444());
            }
            else
            {
                sheet.Range[StringTable.TitleCell()].Formula = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportTextSection()), StringTable.TitleKey(), request.Language);
            }

            string text = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportTextSection()), StringTable.PrintDateKey(), request.Language);
            text = text.Replace(StringTable.PrintDatePlaceholder(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
            sheet.Range[StringTable.PrintDateCell()].Formula = text;
            text = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportTextSection()), StringTable.OpeningDateKey(), request.Language);
            DateTime startDate = DateHelper.ParseDate(request.StartDate);
            // The opening-date line shows the day before the start date, because the opening sums
            // cover rows before the period.
            text = text.Replace(StringTable.OpeningDatePlaceholder(), DateHelper.FormatDate(startDate.AddDays(-1d)));
            sheet.Range[StringTable.OpeningDateCell()].Formula = text;
            text = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportTextSection()), StringTable.FiscalDateKey(), request.Language);
            text = text.Replace(StringTable.FiscalDatePlaceholder(), DateHelper.FormatDateDefault(request.EndDate));
            sheet.Range[StringTable.FiscalDateCell()].Formula = text;
            // The same unit text goes into six fixed cells.
            sheet.Range[StringTable.UnitCell1()].Formula = AppConfig.ReportFormat;
            sheet.Range[StringTable.UnitCell2()].Formula = AppConfig.ReportFormat;
            sheet.Range[StringTable.UnitCell3()].Formula = AppConfig.ReportFormat;
            sheet.Range[StringTable.UnitCell4()].Formula = AppConfig.ReportFormat;
            sheet.Range[StringTable.UnitCell5()].Formula = AppConfig.ReportFormat;
            sheet.Range[StringTable.UnitCell6()].Formula = AppConfig.ReportFormat;

            // Rows of the pair table are name and category code. For n pairs, Length is 2n, so
            // categoryCount is n; for example, 8 pairs give 16 / 2 = 8 categories.
            string[,] categories = ResourceLookup.BuildPairTable(request.Language, false);
            // Data starts below the template header. Each category that has at least one non-empty
            // account writes its bold name at row + 1 and starts accounts at row + 2. From 7, the
            // header lands on 8 and the first account on 9, which leaves a blank row before every
            // header.
            int row = 7;
            int categoryCount = (int)Math.Round(categories.Length / 2d);
            for (int index = 0; index <= categoryCount - 1; index++)
            {
                string category = categories[index, 1].ToString();
                if (PositionOnCategory(category))
                {
                    bool headerWritten = false;
                    // A category whose accounts are all empty never writes its header and consumes
                    // no rows.
                    while (InCategory(category))
                    {
                        if (IsEmptyAccountRow())
                        {
                            RecordSet.MoveNext();
                            continue;
                        }

                        if (!headerWritten)
                        {
                            sheet.Range[string.Concat(StringTable.NameColumn(), (row + 1).ToString())].Formula = categories[index, 0];
                            sheet.Range[string.Concat(StringTable.NameColumn(), (row + 1).ToString())].Font.Bold = true;
                            row += 2;
                            headerWritten = true;
                        }

                        string rowText = row.ToString();
                        // The code cell is left blank for codes that start with the hidden prefix,
                        // while the name and amounts are still written. An empty code would make
                        // Substring throw.
                        if (Operators.CompareString(RecordSet.GetString(StringTable.CachedString849()).Substring(0, 1), StringTable.HiddenCodePrefix(), false) != 0)
                        {
                            sheet.Range[string.Concat(StringTable.CachedString238(), rowText)].Formula = RecordSet.GetString(StringTable.CachedString849());
                        }
                        sheet.Range[string.Concat(StringTable.NameColumn(), rowText)].Formula = Utilities.SelectTextOrFallback(RecordSet.GetString(StringTable.AccountNameColumn()), RecordSet.GetString(StringTable.AccountAltNameColumn()), request.Language);
                        // The signed opening balance is split into two columns. For example, 1500
                        // writes 1500 and 0, while -1500 writes 0 and 1500.
                        if (decimal.Compare(RecordSet.GetDecimal(StringTable.OpeningBalanceAlias()), decimal.Zero) >= 0)
                        {
                            sheet.Range[string.Concat(StringTable.CachedString306(), rowText)].Formula = RecordSet.GetDecimal(StringTable.OpeningBalanceAlias());
                            sheet.Range[string.Concat(StringTable.CachedString323(), rowText)].Formula = 0;
                        }
                        else
                        {
                            sheet.Range[string.Concat(StringTable.CachedString306(), rowText)].Formula = 0;
                            sheet.Range[string.Concat(StringTable.CachedString323(), rowText)].Formula = decimal.Multiply(decimal.MinusOne, RecordSet.GetDecimal(StringTable.OpeningBalanceAlias()));
                        }
                        sheet.Range[string.Concat(StringTable.PeriodDebitColumn(), rowText)].Formula = RecordSet.GetDecimal(StringTable.PeriodDebitAlias());
                        // The credit sum is written negated, so -300 appears as 300.
                        sheet.Range[string.Concat(StringTable.PeriodCreditColumn(), rowText)].Formula = decimal.Multiply(decimal.MinusOne, RecordSet.GetDecimal(StringTable.PeriodCreditAlias()));
                        sheet.Range[string.Concat(StringTable.ClosingDebitColumn(), rowText)].Formula = ClosingDebitFormula(rowText);
                        sheet.Range[string.Concat(StringTable.ClosingCreditColumn(), rowText)].Formula = ClosingCreditFormula(rowText);
                        RecordSet.MoveNext();
                        row++;
                    }
                }

                if (worker != null)
                {
                    if (worker.CancellationPending)
                    {
                        session.Close2();
                        FormatExcel.SaveReport();
                        return false;
                    }
                    // Progress runs from 50 to just under 90 across categories; index 5 of 10
                    // gives 50 + 20 = 70.
                    worker.ReportProgress(50 + (int)Math.Round(40d * ((double)index / (double)categoryCount)));
                }
            }

            // lastRow is the last account row, and row itself becomes the totals row. Each total
            // formula spans the template's start column down to lastRow.
            string lastRow = (row - 1).ToString();
            sheet.Range[string.Concat(StringTable.CachedString306(), row.ToString())].Formula = string.Concat(StringTable.OpeningDebitTotalPrefix(), lastRow, StringTable.TotalSuffix());
            sheet.Range[string.Concat(StringTable.CachedString323(), row.ToString())].Formula = string.Concat(StringTable.OpeningCreditTotalPrefix(), lastRow, StringTable.TotalSuffix());
            sheet.Range[string.Concat(StringTable.PeriodDebitColumn(), row.ToString())].Formula = string.Concat(StringTable.PeriodDebitTotalPrefix(), lastRow, StringTable.TotalSuffix());
            sheet.Range[string.Concat(StringTable.PeriodCreditColumn(), row.ToString())].Formula = string.Concat(StringTable.PeriodCreditTotalPrefix(), lastRow, StringTable.TotalSuffix());
            sheet.Range[string.Concat(StringTable.ClosingDebitColumn(), row.ToString())].Formula = string.Concat(StringTable.ClosingDebitTotalPrefix(), lastRow, StringTable.TotalSuffix());
            sheet.Range[string.Concat(StringTable.ClosingCreditColumn(), row.ToString())].Formula = string.Concat(StringTable.ClosingCreditTotalPrefix(), lastRow, StringTable.TotalSuffix());
            RangeHelper.ApplyBorders(excel, sheet, string.Concat(StringTable.TableRangePrefix(), lastRow), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, false);
            RangeHelper.ApplyBorders(excel, sheet, string.Concat(StringTable.TableRangePrefix(), lastRow), Excel.XlLineStyle.xlContinuous, Excel.XlBorderWeight.xlHairline, false, false, false, false, false, true);
            // The totals row gets its own border set after the table's outer and hairline inner
            // borders.
            RangeHelper.ApplyBorders(excel, sheet, string.Concat(StringTable.CachedString306(), row.ToString(), StringTable.TotalRowRangeSeparator(), row.ToString()), Excel.XlLineStyle.xlContinuous, true, true, true, true, true, true);
            // The totals row is selected so the height and bold setting can be applied through the
            // Excel selection.
            string rows = string.Concat(row.ToString(), StringTable.CachedString237(), row.ToString());
            ((Excel.Range)sheet.Rows[rows, Type.Missing]).Select();
            ((Excel.Range)excel.Selection).RowHeight = 24.3;
            ((Excel.Range)excel.Selection).Font.Bold = true;

            if (RecordSet.Count() == 0)
            {
                session.Close2();
            }
            else if (request.OutputMode == ProgressDialog.TaskKind.None)
            {
                // Preview path: the workbook is saved and closed and Excel is shut before the file
                // is opened with its associated program and logged.
                sheet.Range[StringTable.HomeCell()].Select();
                workbook.Save();
                ((Excel._Workbook)workbook).Close();
                session.Close2();
                Process.Start(filePath);
                AppHelpers.LogEvent(filePath);
            }
            else if (request.OutputMode == ProgressDialog.TaskKind.Idle)
            {
                ((Excel._Workbook)workbook).PrintOut();
                ((Excel._Workbook)workbook).Close();
                File.Delete(filePath);
                session.Close2();
            }

            FormatExcel.SaveReport();
            if (worker != null)
            {
                worker.ReportProgress(100);
            }
            return true;
        }

        /// <summary>
        /// Package-library writer and the routine that Preview, Print and Test use. It follows the
        /// same row layout as WriteExcelReport but edits the template file directly and starts
        /// Excel only when printing. It returns false on cancellation or an empty result, and true
        /// after the file is opened or printed.
        /// </summary>
        public bool WriteEpplusReport(object requestObject, ProgressDialog dialog = null, BackgroundWorker worker = null)
        {
            ReportRequest request = (ReportRequest)requestObject;
            string filePath = null;
            ExcelPackage package = null;
            ExcelWorkbook workbook = null;
            // Both early exits still save the builder, which every later exit also does.
            if (!BuildReport(requestObject, dialog, worker))
            {
                FormatExcel.SaveReport();
                return false;
            }
            if (RecordSet.Count() == 0)
            {
                FormatExcel.SaveReport();
                return false;
            }

            // This branch tests a different language constant than WriteExcelReport; unmatched
            // languages again fall back to the first template's bytes.
            if (Operators.CompareString(request.Language, StringTable.CachedString291(), false) == 0)
            {
                filePath = Utilities.SaveBytesToFile(AppResources.GetBytes58(), StringTable.LoadString609(), null);
            }
            else if (Operators.CompareString(request.Language, StringTable.CachedString290(), false) == 0)
            {
                filePath = Utilities.SaveBytesToFile(AppResources.GetBytes59(), StringTable.LoadString609(), null);
            }
            else
            {
                filePath = Utilities.SaveBytesToFile(AppResources.GetBytes57(), StringTable.LoadString609(), null);
            }

            package = new ExcelPackage(new FileInfo(filePath));
            workbook = package.Workbook;
            // The worksheet is looked up by name. The print path later looks up the same name.
            ExcelWorksheet sheet = workbook.Worksheets[StringTable.ReportKey()];
            // The message cell gets whatever the helper returns for the request language.
            sheet.Cells[StringTable.CachedString877()].Value = AppHelpers.GetFirstNonEmptyValueOf(request.Language);
            if (CopiedMode)
            {
                sheet.Cells[StringTable.TitleCell()].Value = string.Concat(Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportTextSection()), StringTable.BranchTitleKey(), request.Language), StringTable.LoadString443(), BranchListPanel.GetSelectionText(), StringTable.LoadString444());
            }
            else
            {
                sheet.Cells[StringTable.TitleCell()].Value = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportTextSection()), StringTable.TitleKey(), request.Language);
            }

            string text = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportTextSection()), StringTable.PrintDateKey(), request.Language);
            text = text.Replace(StringTable.PrintDatePlaceholder(), DateHelper.FormatDate(DateAndTime.Today, StringTable.CachedString254(), false));
            sheet.Cells[StringTable.PrintDateCell()].Value = text;
            text = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportTextSection()), StringTable.OpeningDateKey(), request.Language);
            DateTime startDate = DateHelper.ParseDate(request.StartDate);
            text = text.Replace(StringTable.OpeningDatePlaceholder(), DateHelper.FormatDate(startDate.AddDays(-1d)));
            sheet.Cells[StringTable.OpeningDateCell()].Value = text;
            text = Translator.Translate(string.Concat(Utilities.BuildObjectPath(this), StringTable.ReportTextSection()), StringTable.FiscalDateKey(), request.Language);
            text = text.Replace(StringTable.FiscalDatePlaceholder(), DateHelper.FormatDateDefault(request.EndDate));
            sheet.Cells[StringTable.FiscalDateCell()].Value = text;
            sheet.Cells[StringTable.UnitCell1()].Value = AppConfig.ReportFormat;
            sheet.Cells[StringTable.UnitCell2()].Value = AppConfig.ReportFormat;
            sheet.Cells[StringTable.UnitCell3()].Value = AppConfig.ReportFormat;
            sheet.Cells[StringTable.UnitCell4()].Value = AppConfig.ReportFormat;
            sheet.Cells[StringTable.UnitCell5()].Value = AppConfig.ReportFormat;
            sheet.Cells[StringTable.UnitCell6()].Value = AppConfig.ReportFormat;

            // Same category walk as WriteExcelReport. Headers are bold, a blank row precedes each
            // header, empty accounts are skipped and rows advance only for written accounts.
            string[,] categories = ResourceLookup.BuildPairTable(request.Language, false);
            int row = 7;
            int categoryCount = (int)Math.Round(categories.Length / 2d);
            for (int index = 0; index <= categoryCount - 1; index++)
            {
                string category = categories[index, 1].ToString();
                if (PositionOnCategory(category))
                {
                    bool headerWritten = false;
                    while (InCategory(category))
                    {
                        if (IsEmptyAccountRow())
                        {
                            RecordSet.MoveNext();
                            continue;
                        }

                        if (!headerWritten)
                        {
                            sheet.Cells[string.Concat(StringTable.NameColumn(), (row + 1).ToString())].Value = categories[index, 0];
                            sheet.Cells[string.Concat(StringTable.NameColumn(), (row + 1).ToString())].Style.Font.Bold = true;
                            row += 2;
                            headerWritten = true;
                        }

                        string rowText = row.ToString();
                        if (Operators.CompareString(RecordSet.GetString(StringTable.CachedString849()).Substring(0, 1), StringTable.HiddenCodePrefix(), false) != 0)
                        {
                            sheet.Cells[string.Concat(StringTable.CachedString238(), rowText)].Value = RecordSet.GetString(StringTable.CachedString849());
                        }
                        sheet.Cells[string.Concat(StringTable.NameColumn(), rowText)].Value = Utilities.SelectTextOrFallback(RecordSet.GetString(StringTable.AccountNameColumn()), RecordSet.GetString(StringTable.AccountAltNameColumn()), request.Language);
                        if (decimal.Compare(RecordSet.GetDecimal(StringTable.OpeningBalanceAlias()), decimal.Zero) >= 0)
                        {
                            sheet.Cells[string.Concat(StringTable.CachedString306(), rowText)].Value = RecordSet.GetDecimal(StringTable.OpeningBalanceAlias());
                            sheet.Cells[string.Concat(StringTable.CachedString323(), rowText)].Value = 0;
                        }
                        else
                        {
                            sheet.Cells[string.Concat(StringTable.CachedString306(), rowText)].Value = 0;
                            sheet.Cells[string.Concat(StringTable.CachedString323(), rowText)].Value = decimal.Multiply(decimal.MinusOne, RecordSet.GetDecimal(StringTable.OpeningBalanceAlias()));
                        }
                        sheet.Cells[string.Concat(StringTable.PeriodDebitColumn(), rowText)].Value = RecordSet.GetDecimal(StringTable.PeriodDebitAlias());
                        sheet.Cells[string.Concat(StringTable.PeriodCreditColumn(), rowText)].Value = decimal.Multiply(decimal.MinusOne, RecordSet.GetDecimal(StringTable.PeriodCreditAlias()));
                        // The closing cells hold formulas, so they are computed when the workbook
                        // recalculates rather than here.
                        sheet.Cells[string.Concat(StringTable.ClosingDebitColumn(), rowText)].Formula = ClosingDebitFormula(rowText);
                        sheet.Cells[string.Concat(StringTable.ClosingCreditColumn(), rowText)].Formula = ClosingCreditFormula(rowText);
                        RecordSet.MoveNext();
                        row++;
                    }
                }

                if (worker != null)
                {
                    if (worker.CancellationPending)
                    {
                        // Cancelling here returns without saving the package, so none of the rows
                        // written so far are stored.
                        FormatExcel.SaveReport();
                        return false;
                    }
                    // Progress runs from 40 to just under 90 across categories; index 5 of 10
                    // gives 40 + 25 = 65.
                    worker.ReportProgress(40 + (int)Math.Round(50d * ((double)index / (double)categoryCount)));
                }
            }

            string lastRow = (row - 1).ToString();
            // Borders go on the data block first, then the totals row gets thin borders on four
            // sides and a double line on the remaining side.
            ExcelCells.ApplyBorders(sheet, string.Concat(StringTable.TableRangePrefix(), lastRow), ExcelBorderStyle.Thin, true, true, true, true, true, false);
            ExcelCells.ApplyBorders(sheet, string.Concat(StringTable.TableRangePrefix(), lastRow), ExcelBorderStyle.Hair, false, false, false, false, false, true);
            sheet.Cells[string.Concat(StringTable.CachedString306(), row.ToString())].Formula = string.Concat(StringTable.OpeningDebitTotalPrefix(), lastRow, StringTable.TotalSuffix());
            sheet.Cells[string.Concat(StringTable.CachedString323(), row.ToString())].Formula = string.Concat(StringTable.OpeningCreditTotalPrefix(), lastRow, StringTable.TotalSuffix());
            sheet.Cells[string.Concat(StringTable.PeriodDebitColumn(), row.ToString())].Formula = string.Concat(StringTable.PeriodDebitTotalPrefix(), lastRow, StringTable.TotalSuffix());
            sheet.Cells[string.Concat(StringTable.PeriodCreditColumn(), row.ToString())].Formula = string.Concat(StringTable.PeriodCreditTotalPrefix(), lastRow, StringTable.TotalSuffix());
            sheet.Cells[string.Concat(StringTable.ClosingDebitColumn(), row.ToString())].Formula = string.Concat(StringTable.ClosingDebitTotalPrefix(), lastRow, StringTable.TotalSuffix());
            sheet.Cells[string.Concat(StringTable.ClosingCreditColumn(), row.ToString())].Formula = string.Concat(StringTable.ClosingCreditTotalPrefix(), lastRow, StringTable.TotalSuffix());
            ExcelCells.ApplyBorders(sheet, string.Concat(StringTable.CachedString306(), row.ToString(), StringTable.TotalRowRangeSeparator(), row.ToString()), ExcelBorderStyle.Thin, true, false, true, true, true, true);
            ExcelCells.ApplyBorders(sheet, string.Concat(StringTable.CachedString306(), row.ToString(), StringTable.TotalRowRangeSeparator(), row.ToString()), ExcelBorderStyle.Double, false, true, false, false, false, false);
            // The totals row is taller and bold, and the package is then saved to the file.
            sheet.Row(row).Height = 24.3;
            sheet.Row(row).Style.Font.Bold = true;
            package.Save();

            // Preview opens the saved file with its associated program and records the path.
            if (request.OutputMode == ProgressDialog.TaskKind.None)
            {
                Process.Start(filePath);
                AppHelpers.LogEvent(filePath);
            }
            else if (request.OutputMode == ProgressDialog.TaskKind.Idle)
            {
                // Printing needs Excel. The saved file is opened in a new session, the named sheet
                // is printed, the workbook is closed, the file is deleted and the session is
                // closed.
                ProgressDialog.ExcelSession session = new ProgressDialog.ExcelSession();
                Excel.Application excel = session.ExcelApp;
                Excel.Workbook printBook = excel.Workbooks.Open(filePath);
                ((Excel._Workbook)printBook).Activate();
                Excel.Worksheet printSheet = (Excel.Worksheet)printBook.Sheets[StringTable.ReportKey()];
                ((Excel._Worksheet)printSheet).Activate();
                ((Excel._Worksheet)printSheet).PrintOut();
                ((Excel._Workbook)printBook).Close();
                File.Delete(filePath);
                session.Close2();
            }

            FormatExcel.SaveReport();
            if (worker != null)
            {
                worker.ReportProgress(100);
            }
            return true;
        }

        /// <summary>
        /// Restores every input to its starting state. The date boxes re-apply their fill modes
        /// from the designer (custom for the start box, first day of the week for the end box), and
        /// the start box gets focus. Each list must already hold items, since SelectedIndex 0
        /// throws on an empty list.
        /// </summary>
        private void ResetForm()
        {
            StartDateBox.ApplyFillMode();
            EndDateBox.ApplyFillMode();
            FromFiscalDateComboBox.SelectedIndex = 0;
            // The lowest disclosure level, which is also the ReportRequest default.
            DisclosureLevelUpDown.Value = decimal.One;
            ConfirmStatusComboBox.SelectedIndex = 0;
            LanguageComboBox.SelectedIndex = 0;
            AppHelpers.SelectDefaultPrinter(PrinterComboBox);
            StartDateBox.Focus();
        }

        /// <summary>
        /// Reads the inputs into a new request. Output mode is left for the caller to set.
        /// </summary>
        public ReportRequest CollectRequest()
        {
            ReportRequest request = new ReportRequest();
            request.StartDate = StartDateBox.IsoDate;
            request.EndDate = EndDateBox.IsoDate;
            // Index 0, the current-period entry, derives the fiscal date from the start date. Any
            // other entry has the order of the parts of its displayed text reversed.
            if (FromFiscalDateComboBox.SelectedIndex == 0)
            {
                request.FiscalDate = AppHelpers.GetFormattedDate(StartDateBox.IsoDate);
            }
            else
            {
                request.FiscalDate = DateHelper.ReverseDateParts(FromFiscalDateComboBox.Text);
            }
            request.DisclosureLevel = DisclosureLevelUpDown.Value;
            // Status indexes 0, 1 and 2 map to the three status strings that BuildReport tests.
            // Any other index, including -1 for no selection, keeps the constructor default, which
            // equals the index 0 value.
            switch (ConfirmStatusComboBox.SelectedIndex)
            {
                case 0:
                    request.ConfirmStatus = StringTable.CachedString238();
                    break;
                case 1:
                    request.ConfirmStatus = StringTable.CachedString306();
                    break;
                case 2:
                    request.ConfirmStatus = StringTable.CachedString310();
                    break;
            }
            // The language code comes from the selected index, not from the displayed text.
            request.Language = AppHelpers.GetModeLabelFor(LanguageComboBox.SelectedIndex, true);
            request.PrinterName = PrinterComboBox.Text;
            return request;
        }

        /// <summary>
        /// Carries one report's parameters from the form to the worker predicate, which receives it
        /// as a plain object and casts it back.
        /// </summary>
        public class ReportRequest
        {
            private string startDate;
            private string endDate;
            private string fiscalDate;
            private decimal disclosureLevel;
            private string confirmStatus;
            private string language;
            private string printerName;
            private ProgressDialog.TaskKind outputMode;

            /// <summary>
            /// Defaults match a reset form for level, status and language. outputMode keeps the
            /// enum's default value until a caller sets it.
            /// </summary>
            public ReportRequest()
            {
                startDate = StringTable.GetText4();
                endDate = StringTable.GetText4();
                fiscalDate = StringTable.GetText4();
                disclosureLevel = decimal.One;
                confirmStatus = StringTable.CachedString238();
                language = StringTable.CachedString320();
                printerName = StringTable.GetText4();
            }

            public string StartDate
            {
                get { return startDate; }
                set { startDate = value; }
            }

            public string EndDate
            {
                get { return endDate; }
                set { endDate = value; }
            }

            public string FiscalDate
            {
                get { return fiscalDate; }
                set { fiscalDate = value; }
            }

            /// <summary>
            /// The UpDown value is stored as it is; only values 1 to 5 map to a level column in
            /// BuildReport.
            /// </summary>
            public decimal DisclosureLevel
            {
                get { return disclosureLevel; }
                set { disclosureLevel = value; }
            }

            /// <summary>
            /// Must be one of the three strings that CollectRequest assigns for BuildReport's
            /// status filter to apply; any other string adds no status condition.
            /// </summary>
            public string ConfirmStatus
            {
                get { return confirmStatus; }
                set { confirmStatus = value; }
            }

            public string Language
            {
                get { return language; }
                set { language = value; }
            }

            public string PrinterName
            {
                get { return printerName; }
                set { printerName = value; }
            }

            /// <summary>
            /// Read by WriteEpplusReport and WriteExcelReport to choose between opening the file
            /// (None) and printing it (Idle).
            /// </summary>
            public ProgressDialog.TaskKind OutputMode
            {
                get { return outputMode; }
                set { outputMode = value; }
            }
        }
    }
}
